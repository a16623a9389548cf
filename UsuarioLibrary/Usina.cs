using System.Collections.Generic;

namespace UsuarioLibrary
{
    /// <summary>
    /// Classe que salva as usinas de energia do usuario.
    /// </summary>
    public class Usina
    {
        /// <summary>
        /// Token/Serial
        /// </summary>
        public string Token { get; }
        /// <summary>
        /// Nome do inversor
        /// </summary>
        public string Nome { get; }
        /// <summary>
        /// Instalado em kWp
        /// </summary>
        public int Capacidade { get; set; }
        /// <summary>
        /// Modelos de Controlador
        /// </summary>
        public Controlador Controlador { get; }
        /// <summary>
        /// Price string; the constructor replaces null or empty input with "0;0;0;0", so the
        /// property is never empty right after construction, though the setter can still change
        /// that.
        /// </summary>
        public string Precos { get; set; }
        /// <summary>
        /// Modelos de Inversor/Controlador e outras variaveis da usina
        /// </summary>
        public List<Equipamento> Equipamentos { get; } = new List<Equipamento>();

        /// <summary>
        /// Construtor da classe de inversores.
        /// </summary>
        /// <param name="token">Token/Serial do inversor</param>
        /// <param name="nome">Nome ou descriçao do equipamento</param>
        /// <param name="capacidade">Instalado em kWp</param>
        public Usina(string token, string nome, int capacidade, Controlador controlador, List<Equipamento> equipamentos, string precos)
        {
            Token = token;
            Nome = nome;
            Capacidade = capacidade;
            Controlador = controlador;
            // This keeps the caller's list reference as given, replacing the empty default list; a
            // null argument leaves Equipamentos null.
            Equipamentos = equipamentos;
            // Both null and "" count as missing and fall back to the four zero fields.
            if (!string.IsNullOrEmpty(precos))
            {
                Precos = precos;
            }
            else Precos = "0;0;0;0";
        }


    }
}
