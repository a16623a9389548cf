/*
 * Wraps one company name, serialized under the JSON key "name".
 */
using Newtonsoft.Json;

namespace UsuarioLibrary
{
    public class Empresa
    {
        [JsonProperty("name")]
        public string Nome { get; set; }

        public Empresa(string nome)
        {
            Nome = nome;
        }
    }
}
