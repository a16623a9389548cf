/*
 * Holds one device's alias, model, type, name, id and validity as strings read from JSON keys, all
 * fixed at construction and exposed read-only.
 */
using Newtonsoft.Json;

namespace UsuarioLibrary
{
    public class Equipamento
    {
        //Nomeclatura interna
        [JsonProperty("url_banco")]
        public string Alias { get; }
        [JsonProperty("modelo")]
        public string Modelo { get; }
        [JsonProperty("tipo")]
        public string Tipo { get; }
        [JsonProperty("nome")]
        public string Nome { get; }
        /// <summary>
        /// The id is kept as text, like every other field here, under the key id_modbus.
        /// </summary>
        [JsonProperty("id_modbus")]
        public string Id { get; }
        [JsonProperty("validade")]
        public string Validade { get; }

        /// <summary>
        /// All six values are set only here; the get-only properties have no other writer.
        /// </summary>
        public Equipamento(string alias, string modelo, string tipo, string nome, string id, string validade)
        {
            Alias = alias;
            Modelo = modelo;
            Tipo = tipo;
            Nome = nome;
            Id = id;
            Validade = validade;
        }
    }
}
