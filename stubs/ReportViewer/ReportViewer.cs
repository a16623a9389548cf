// Plain stand-in for the Report Viewer control (Microsoft.Reporting.WinForms), a renderer that NuGet
// does not serve. Only the members the reports call. It loads the .rdlc named by
// ReportEmbeddedResource from the assembly that named it, refuses a parameter the .rdlc does not
// declare, and shows each parameter's value and each data source's rows as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox _texto = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 10F), BackColor = Color.White };

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();

        public ReportViewer()
        {
            Controls.Add(_texto);
        }

        /// <summary>
        /// Renders as plain text on the calling thread; the real control processes the report in
        /// the background and draws its layout.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                _texto.Text = LocalReport.Renderiza();
            }
            catch (Exception e)
            {
                _texto.Text = e.Message;
            }
        }
    }

    public class LocalReport
    {
        private string _reportEmbeddedResource;
        private Assembly _assembly;
        private readonly Dictionary<string, string> _valores = new Dictionary<string, string>();

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public string ReportEmbeddedResource
        {
            get { return _reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _reportEmbeddedResource = value;
                _assembly = Assembly.GetCallingAssembly();
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declarados = Parametros(Definicao());
            foreach (ReportParameter parametro in parameters)
            {
                if (!declarados.Contains(parametro.Name))
                    throw new ArgumentException("An attempt was made to set a report parameter '" + parametro.Name + "' that is not defined in this report.");
                _valores[parametro.Name] = parametro.Value;
            }
        }

        private XDocument Definicao()
        {
            Stream definicao = _reportEmbeddedResource == null ? null : _assembly.GetManifestResourceStream(_reportEmbeddedResource);
            if (definicao == null)
                throw new InvalidOperationException("The report definition for report '" + _reportEmbeddedResource + "' has not been specified.");
            using (definicao)
                return XDocument.Load(definicao);
        }

        private static List<string> Parametros(XDocument definicao)
        {
            return definicao.Descendants().Where(e => e.Name.LocalName == "ReportParameter").Select(e => (string)e.Attribute("Name")).ToList();
        }

        internal string Renderiza()
        {
            StringBuilder texto = new StringBuilder();
            foreach (string nome in Parametros(Definicao()))
                texto.AppendLine(nome + ": " + (_valores.ContainsKey(nome) ? _valores[nome] : ""));
            foreach (ReportDataSource fonte in DataSources)
            {
                texto.AppendLine().AppendLine(fonte.Name + ":");
                // A value that is not IEnumerable, such as a DataTable, lists no rows in this
                // stub, while the real control reads DataTable values too.
                foreach (object linha in (fonte.Value as IEnumerable) ?? new object[0])
                {
                    IEnumerable<string> campos = TypeDescriptor.GetProperties(linha).Cast<PropertyDescriptor>().Select(p => p.Name + "=" + p.GetValue(linha));
                    texto.AppendLine("  " + string.Join("  ", campos));
                }
            }
            return texto.ToString();
        }
    }

    public class ServerReport
    {
        /// <summary>
        /// Only stored in this stub; the real ServerReport uses it to authenticate to a report
        /// server.
        /// </summary>
        public string BearerToken { get; set; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public string Name { get; }
        /// <summary>
        /// One value only; the real ReportParameter keeps a Values collection.
        /// </summary>
        public string Value { get; }

        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class ReportParameterCollection : Collection<ReportParameter>
    {
    }
}
