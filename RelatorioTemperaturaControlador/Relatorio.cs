using FirebirdSql.Data.FirebirdClient;
using System;

namespace RelatorioTemperaturaControlador
{
    /// <summary>
    /// Figures of one temperature column (Temp1, Temp2, ...) of a controller between two dates, read
    /// from the plant's Firebird database. The dates are strings in yyyyMMddHHmmssfff form.
    /// </summary>
    public class Relatorio
    {
        // Host of the plants' Firebird server; the setting LANDEVO_BANCO_DADOS points it elsewhere.
        private static readonly string _servidorBanco = Environment.GetEnvironmentVariable("LANDEVO_BANCO_DADOS") ?? "banco-dados.example";
        private string _token;
        private string _bancoProducao;
        private string _coluna;

        public String DataInicial { get; set; }
        public String DataFinal { get; set; }

        public Double TemperaturaMaxima { get; set; }
        public String DataTemperaturaMaxima { get; set; }
        public Double TemperaturaMinima { get; set; }
        public String DataTemperaturaMinima { get; set; }
        public Double TemperaturaMedia { get; set; }

        public Relatorio(String token, String bancoProducao, String coluna, String dataInicial, String dataFinal)
        {
            _token = token;
            _bancoProducao = bancoProducao;
            _coluna = coluna;
            DataInicial = dataInicial;
            DataFinal = dataFinal;
        }

        /// <summary>
        /// Tests whether the controller recorded anything in the period; both bounds are strict.
        /// </summary>
        public bool TestaDados()
        {
            using (FbConnection conn = Conecta())
            using (FbCommand fbCommand = new FbCommand(@"SELECT COUNT(*) FROM Tabela WHERE " + NomeColunaData() + @" > @dataInicial AND " + NomeColunaData() + @" < @dataFinal", conn))
            {
                fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);
                return Convert.ToInt32(fbCommand.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Highest, lowest and mean reading of the column in the period. The day of an extreme is its
        /// first reading, shown as dd/MM; readings left empty are skipped.
        /// </summary>
        public void CalculaTemperaturas()
        {
            Double soma = 0;
            int leituras = 0;

            using (FbConnection conn = Conecta())
            using (FbCommand fbCommand = new FbCommand(@"SELECT " + NomeColunaData() + @", " + _coluna + @" FROM Tabela WHERE " + NomeColunaData() + @" > @dataInicial AND " + NomeColunaData() + @" < @dataFinal AND " + _coluna + @" IS NOT NULL ORDER BY " + NomeColunaData(), conn))
            {
                fbCommand.Parameters.AddWithValue("@dataInicial", DataInicial);
                fbCommand.Parameters.AddWithValue("@dataFinal", DataFinal);

                using (FbDataReader fbDataReader = fbCommand.ExecuteReader())
                {
                    while (fbDataReader.Read())
                    {
                        String data = fbDataReader[0].ToString();
                        Double temperatura = Convert.ToDouble(fbDataReader[1]);
                        String dia = data.Substring(6, 2) + "/" + data.Substring(4, 2);

                        if (leituras == 0 || temperatura > TemperaturaMaxima)
                        {
                            TemperaturaMaxima = temperatura;
                            DataTemperaturaMaxima = dia;
                        }
                        if (leituras == 0 || temperatura < TemperaturaMinima)
                        {
                            TemperaturaMinima = temperatura;
                            DataTemperaturaMinima = dia;
                        }
                        soma += temperatura;
                        leituras++;
                    }
                }
            }

            TemperaturaMedia = leituras > 0 ? soma / leituras : 0;
        }

        // Mx3000Series stores its timestamp in Data_String; every other controller uses Data.
        private String NomeColunaData()
        {
            return _bancoProducao == "Mx3000Series" ? "Data_String" : "Data";
        }

        private FbConnection Conecta()
        {
            FbConnection conn = new FbConnection(@"User=relatorio;Password=<senha>;Database=/etc/dados/" + _token + @"/" + _bancoProducao + @"/Dados.fdb;DataSource=" + _servidorBanco + @";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0");
            conn.Open();
            return conn;
        }
    }
}
