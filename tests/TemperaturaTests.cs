/*
 * Tests the temperature report program. Formulario takes a period and hands it back as two
 * 17-digit stamps, and Principal shows the maximum, minimum and mean of one column. Relatorio's
 * TestaDados and CalculaTemperaturas are checked against a database built by Apoio.CriaBanco.
 */
using System;
using System.Windows.Forms;
using RelatorioTemperaturaControlador;
using Xunit;

namespace Tests
{
    public class TemperaturaTests
    {
        [Fact]
        public void FormularioMostraONomeEDevolveOPeriodo()
        {
            // Kept from the factory so its DialogResult and dates can be read after the window
            // closes.
            Formulario formulario = null;
            string titulo = null;
            Assert.True(Apoio.NaJanela(() => formulario = new Formulario("Pavimentadora Exemplo", "Usina Norte", "Mx3000Series", "Ana Souza", "Temperatura Secador"), form =>
            {
                titulo = Apoio.Campo<Label>(form, "labelTitulo").Text;
                Apoio.Campo<MaskedTextBox>(form, "textBoxDataInicial").Text = "10/03/2025";
                Apoio.Campo<MaskedTextBox>(form, "textBoxDataFinal").Text = "12/03/2025";
                Apoio.Campo<Button>(form, "buttonGerar").PerformClick();
                return true;
            }));
            Assert.Equal("Temperatura Secador", titulo);
            Assert.Equal(DialogResult.OK, formulario.DialogResult);
            // The start day is filled with zeros after the date and the end day with nines, so the
            // whole last day falls inside the period.
            Assert.Equal("20250310000000000", formulario.DataInicial);
            Assert.Equal("20250312999999999", formulario.DataFinal);
        }

        [Fact]
        public void PrincipalMostraMaximaMinimaEMediaDaColuna()
        {
            // As Program builds them from the arguments the main program passes.
            Relatorio relatorio = new Relatorio("TK01", "Mx3000Series", "Temp1", "20250310000000000", "20250312999999999");
            string texto = null;
            Assert.True(Apoio.NaJanela(() => new Principal(relatorio, "Pavimentadora Exemplo", "Usina Norte", "Mx3000Series", "Ana Souza", "Temperatura Secador"), form =>
            {
                texto = Apoio.TextoRelatorio(form).Replace("\r", "");
                // Reads the report text on every try and ends once the loading panel is hidden.
                return !Apoio.Campo<Panel>(form, "panelCarrega").Visible;
            }));

            Assert.Contains("Temperatura: Temperatura Secador", texto);
            // The numbers are formatted with the current culture's decimal separator, as the
            // report writes them.
            Assert.Contains("TempMax: " + 168.0.ToString("0.0") + "\nDataTempMax: 12/03", texto);
            Assert.Contains("TempMin: " + 160.0.ToString("0.0") + "\nDataTempMin: 10/03", texto);
            // The mean is compared only after rounding to one decimal.
            Assert.Contains("TempMed: " + 163.96.ToString("0.0"), texto);
        }

        [Fact]
        public void PeriodoSemLeiturasAvisa()
        {
            Relatorio relatorio = new Relatorio("TK01", "Mx3000Series", "Temp1", "20240101000000000", "20240101999999999");
            // A period with no readings makes building Principal report an error, whose text is
            // checked.
            string mensagem = Apoio.ErroDoRelatorio(() => new Principal(relatorio, "Pavimentadora Exemplo", "Usina Norte", "Mx3000Series", "Ana Souza", "Temperatura Secador"));
            Assert.Equal("Nenhum dado encontrado no período especificado.", mensagem);
        }

        [Fact]
        public void ExtremosEMediaDentroDoPeriodoSemLeiturasVazias()
        {
            // One reading stamped exactly at the period's start, a null reading, and readings over
            // two days in phases 1 and 2.
            Apoio.CriaBanco("Mx3200", "/etc/dados/TSTTEMP/Mx3200/Dados.fdb", "Tabela", "Data,Fase,Temp2",
                new object[] { "20250301000000000", 1, 500.0 }, new object[] { "20250301080000000", 1, 100.0 },
                new object[] { "20250301090000000", 2, 120.0 }, new object[] { "20250301093000000", 2, DBNull.Value },
                new object[] { "20250302080000000", 1, 90.0 }, new object[] { "20250302090000000", 2, 130.0 });
            Relatorio relatorio = new Relatorio("TSTTEMP", "Mx3200", "Temp2", "20250301000000000", "20250302999999999");

            Assert.True(relatorio.TestaDados());
            relatorio.CalculaTemperaturas();

            // The reading stamped exactly at the start of the period is left out.
            Assert.Equal(130, relatorio.TemperaturaMaxima, 6);
            Assert.Equal("02/03", relatorio.DataTemperaturaMaxima);
            // Minimum and maximum both fall on the second day.
            Assert.Equal(90, relatorio.TemperaturaMinima, 6);
            Assert.Equal("02/03", relatorio.DataTemperaturaMinima);
            // The mean of 100, 120, 90 and 130 is 440 / 4 = 110. The null row and the 500 at the
            // start are left out.
            Assert.Equal(110, relatorio.TemperaturaMedia, 6);
            // TestaDados is false for a day with no rows.
            Assert.False(new Relatorio("TSTTEMP", "Mx3200", "Temp2", "20250303000000000", "20250303999999999").TestaDados());
        }
    }
}
