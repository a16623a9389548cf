namespace RelatorioDesempenho
{
    /// <summary>
    /// The reports' local database Dados, as RelatorioProducao.DadosDataSet lays it out
    /// (Dados.sql); this report binds its two occurrence tables.
    /// </summary>
    public class DadosDataSet : RelatorioProducao.DadosDataSet
    {
    }
}

namespace RelatorioDesempenho.DadosDataSetTableAdapters
{
    public class OcorrenciasQtdTableAdapter : RelatorioProducao.DadosDataSetTableAdapters.TableAdapter { }

    public class OcorrenciasTempoTableAdapter : RelatorioProducao.DadosDataSetTableAdapters.TableAdapter { }
}
