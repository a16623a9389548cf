/*
 * Holds a controller's name, folder and validity as read-only JSON-mapped strings, plus a settable
 * active flag.
 */
using Newtonsoft.Json;

namespace UsuarioLibrary
{
    public class Controlador
    {
        //Nomeclatura interna
        [JsonProperty("nome")]
        public string Nome { get; }
        [JsonProperty("url_banco")]
        public string Pasta { get; }
        [JsonProperty("validade")]
        public string Validade { get; }

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft uses the property name itself as its key.
        /// </summary>
        public bool Ativo { get; set; }

        public Controlador(string nome, string pasta, string validade)
        {
            Nome = nome;
            Pasta = pasta;
            Validade = validade;
        }
    }
}
