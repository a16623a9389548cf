// Plain stand-in for Ocorrencias.exe, the occurrences report that the main program starts: no code
// of it is part of this project, so it only shows the arguments it received.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ocorrencias
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form janela = new Form { Text = "Ocorrências", ClientSize = new Size(480, 200), StartPosition = FormStartPosition.CenterScreen };
            janela.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Argumentos recebidos:" + Environment.NewLine + string.Join(Environment.NewLine, args) });
            Application.Run(janela);
        }
    }
}
