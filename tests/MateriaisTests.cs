extern alias materiais;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using materiais::RelatorioDesempenho;
using materiais::RelatorioMateriais;
using Xunit;

namespace Tests
{
    public class MateriaisTests
    {
        [Fact]
        public void PrincipalMostraConsumoDeCadaMaterial()
        {
            // As Program builds it: token, Pasta and the dates.
            Relatorio relatorio = new Relatorio("TK02", 0, new double[4], "Mx3200", new List<string>(), new List<string>(), "20250310000000000", "20250312999999999");
            string texto = null;
            Assert.True(Apoio.NaJanela(() => new Principal(relatorio, "Pavimentadora Exemplo", "Usina Sul", "Mx3200", "Ana Souza"), form =>
            {
                texto = Apoio.TextoRelatorio(form).Replace("\r", "");
                return !Apoio.Campo<Panel>(form, "panelCarrega").Visible;
            }));

            // 99 t of batches; CAP, Filler and each silo in kg per tonne, shown in tonnes.
            Assert.Contains("Material0: CAP\nSilo0: " + 9.9.ToString("0.00"), texto);
            Assert.Contains("Material1: Filler\nSilo1: " + 4.95.ToString("0.00"), texto);
            Assert.Contains("Material2: Brita 1\nSilo2: " + 24.75.ToString("0.00"), texto);
            Assert.Contains("Material3: Areia\nSilo3: " + 24.75.ToString("0.00"), texto);
            Assert.Contains("Material4: Pedrisco\nSilo4: " + 24.75.ToString("0.00"), texto);
            Assert.Contains("Material5: Vazio\nSilo5: 0", texto);
            Assert.DoesNotContain("Material4: -", texto);
        }

        [Fact]
        public void Mx5000LeSilosDe1a7PulaVaziosEDescartaZerados()
        {
            Apoio.CriaBanco("Mx5000", "/etc/dados/TSTMX50/Mx5000/Dados.fdb", "Tabela", "Data,Fase,Parcial,Par_S8,Par_H2O,Par_Adt,Sil1,Par_S1,Sil2,Par_S2,Sil3,Par_S3,Sil4,Par_S4,Sil5,Par_S5,Sil6,Par_S6,Sil7,Par_S7",
                new object[] { "20250301080000000", 2, 10.0, 2.0, 1.0, 0.0, "Areia", 5.0, "-", 9.0, "Pó", 0.0, "-", 0.0, "-", 0.0, "-", 0.0, "Brita 0", 2.0 },
                new object[] { "20250301081000000", 2, 10.0, 2.0, 1.0, 0.0, "Areia", 5.0, "-", 9.0, "Pó", 0.0, "-", 0.0, "-", 0.0, "-", 0.0, "Brita 0", 3.0 });
            Relatorio relatorio = new Relatorio("TSTMX50", 0, new double[4], "Mx5000", new List<string>(), new List<string>(), "20250301000000000", "20250301999999999");

            relatorio.CalculaProducao();

            Assert.Equal(new[] { "Cimento", "Água", "Areia", "Brita 0" }, relatorio.Materiais.Keys.ToArray());
            Assert.Equal(new[] { 4.0, 2.0, 10.0, 5.0 }, relatorio.Materiais.Values.ToArray());
        }
    }
}
