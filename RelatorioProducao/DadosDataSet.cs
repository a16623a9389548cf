using System;
using System.Data;
using System.Data.SqlClient;

namespace RelatorioProducao
{
    /// <summary>
    /// The tables of the reports' local database Dados (Dados.sql) that the report's data sets bind
    /// to.
    /// </summary>
    public class DadosDataSet : DataSet
    {
        /// <summary>
        /// Connection to Dados, for the Principal's own commands and the TableAdapters; the setting
        /// LANDEVO_DADOS points it elsewhere than LocalDB.
        /// </summary>
        public static string Conexao { get; } = Environment.GetEnvironmentVariable("LANDEVO_DADOS") ?? "Data Source=(LocalDB)\\MSSQLLocalDB;AttachDbFilename=|DataDirectory|\\Dados.mdf;Integrated Security=True;";

        public DataTable Valor { get; } = Tabela("Valor", "Valor");
        public DataTable OcorrenciasQtd { get; } = Tabela("OcorrenciasQtd", "Porcentagem");
        public DataTable OcorrenciasTempo { get; } = Tabela("OcorrenciasTempo", "Porcentagem");

        public DadosDataSet()
        {
            Tables.Add(Valor);
            Tables.Add(OcorrenciasQtd);
            Tables.Add(OcorrenciasTempo);
        }

        private static DataTable Tabela(string nome, string coluna)
        {
            DataTable tabela = new DataTable(nome);
            tabela.Columns.Add("Nome", typeof(string));
            tabela.Columns.Add(coluna, typeof(double));
            return tabela;
        }
    }
}

namespace RelatorioProducao.DadosDataSetTableAdapters
{
    /// <summary>
    /// Reads the Dados table of the same name as the data set table it fills.
    /// </summary>
    public class TableAdapter
    {
        public bool ClearBeforeFill { get; set; }

        public int Fill(DataTable tabela)
        {
            if (ClearBeforeFill)
                tabela.Clear();
            using (SqlDataAdapter adaptador = new SqlDataAdapter("SELECT * FROM [dbo].[" + tabela.TableName + "]", DadosDataSet.Conexao))
                return adaptador.Fill(tabela);
        }
    }

    public class ValorTableAdapter : TableAdapter { }

    public class OcorrenciasQtdTableAdapter : TableAdapter { }

    public class OcorrenciasTempoTableAdapter : TableAdapter { }
}
