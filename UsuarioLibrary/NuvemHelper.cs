/*
 * Wraps two back ends for a plant-monitoring client: a JSON HTTP service reached through one
 * shared HttpClient, and per-plant Firebird database files on a data server. InicializaClienteHttp
 * must run before any async method, since GetDataAsync, LogaUsuarioAsync and
 * AtualizaConfigUsinaAsync all use ClienteHttp and read a status.erro field from the reply,
 * treating zero as success. The ListaCampos methods open a pooled connection to the controller,
 * occurrences or equipment database of a Usina, read column names from the Firebird system table
 * rdb$relation_fields, and return them keyed by the connection string used. ListaTemperaturas
 * reads sensor names from the Constantes database, choosing columns by the controller's name
 * prefix.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UsuarioLibrary.Excecoes;

namespace UsuarioLibrary
{
    public static class NuvemHelper
    {
        /// <summary>
        /// Shared by every HTTP method here and null until InicializaClienteHttp assigns it, so
        /// calling any of them first throws NullReferenceException.
        /// </summary>
        public static HttpClient ClienteHttp { get; set; }

        // Host of the plants' Firebird server; the setting LANDEVO_SERVIDOR_DADOS points it elsewhere.
        private static readonly string _servidorDados = Environment.GetEnvironmentVariable("LANDEVO_SERVIDOR_DADOS") ?? "servidor-dados.example";

        /// <summary>
        /// Replaces any previous client without disposing it. enderecoBase becomes the base that
        /// relative paths such as "ntp" and "usuario?..." resolve against, and new Uri throws on a
        /// relative or malformed address. Clearing Accept before adding JSON leaves
        /// application/json as the only accepted type.
        /// </summary>
        public static void InicializaClienteHttp(string enderecoBase)
        {
            ClienteHttp = new HttpClient();
            ClienteHttp.BaseAddress = new Uri(enderecoBase);
            ClienteHttp.DefaultRequestHeaders.Accept.Clear();
            ClienteHttp.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Both a non-success HTTP status and a nonzero status.erro yield DateTime.MaxValue rather
        /// than an exception, so callers must test for that value before using the result.
        /// </summary>
        public static async Task<DateTime> GetDataAsync()
        {
            using (HttpResponseMessage response = await ClienteHttp.GetAsync("ntp"))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Parsed as dynamic, so a reply without a status object makes the following
                    // .erro access fail at run time instead of at compile time.
                    dynamic resultado = JObject.Parse(await response.Content.ReadAsStringAsync());

                    if (resultado.status.erro == 0)
                    {
                        // The datahora text must match the pattern exactly, including two-digit
                        // fields and a space separator; any other layout throws FormatException,
                        // and the result carries DateTimeKind.Unspecified.
                        DateTime datahora = DateTime.ParseExact((string)(resultado.datahora).ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        return datahora;
                    }
                    else
                    {
                        return DateTime.MaxValue;
                    }
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
        }

        /// <summary>
        /// Each credential is escaped into the query string, with null sent as an empty string.
        /// Unlike GetDataAsync, failures throw UsuarioNaoEncontradoException: carrying the server's
        /// status.mensagem when erro is nonzero, or a fixed message when the HTTP status is not a
        /// success.
        /// </summary>
        public static async Task<Usuario> LogaUsuarioAsync(string email, string senha)
        {
            Usuario usuario = null;

            using (HttpResponseMessage response = await ClienteHttp.GetAsync("usuario?email=" + Uri.EscapeDataString(email ?? "") + "&senha=" + Uri.EscapeDataString(senha ?? "")))
            {
                if (response.IsSuccessStatusCode)
                {
                    dynamic resultado = JObject.Parse(await response.Content.ReadAsStringAsync());
                    if (resultado.status.erro == 0)
                    {
                        usuario = JsonConvert.DeserializeObject<Usuario>(resultado["usuario"].ToString());
                        // The password is kept on the returned Usuario because
                        // AtualizaConfigUsinaAsync later sends usuario.Senha back to the server
                        // with each update.
                        usuario.Senha = senha;
                    }
                    else
                    {
                        throw new UsuarioNaoEncontradoException(resultado.status.mensagem.ToString());
                    }
                }
                else
                {
                    throw new UsuarioNaoEncontradoException("Falha na autenticação do usuário.");
                }
            }

            return usuario;
        }

        /// <summary>
        /// The database path is built from usina.Token and usina.Controlador.Pasta, so both must be
        /// set. The result always holds exactly one key, the connection string as reported by
        /// FbConnection, mapped to the column names of table TABELA minus DATA, DATA_STRING and
        /// HORA. The entry is added before the read loop, so a table with no columns gives an empty
        /// list, not a missing key.
        /// </summary>
        public static Dictionary<string, List<string>> ListaCamposBancoControlador(Usina usina)
        {
            Dictionary<string, List<string>> retorno = new Dictionary<string, List<string>>();
            // Pooling is on, so disposing the connection at the end of the using block returns it
            // to a pool of up to 50 rather than closing it outright.
            string connectionString = "User=soltenor;Password=<senha-banco>;Database=/etc/soltenor/" + usina.Token + "/" + usina.Controlador.Pasta + "/Dados.fdb;DataSource=" + _servidorDados + ";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";

            using (FbConnection conexaoBancoControlador = new FbConnection(connectionString))
            {
                conexaoBancoControlador.Open();
                using (FbCommand comando = new FbCommand("SELECT rdb$field_name FROM rdb$relation_fields WHERE rdb$relation_name = 'TABELA';", conexaoBancoControlador))
                {
                    using (FbDataReader retornoConsulta = comando.ExecuteReader())
                    {
                        retorno.Add(conexaoBancoControlador.ConnectionString, new List<string>());
                        while (retornoConsulta.Read())
                        {
                            // rdb$field_name is a fixed-width CHAR column padded with spaces, so
                            // each name must be trimmed before it can equal "DATA" or be stored.
                            if (retornoConsulta[0].ToString().Trim() != "DATA" && retornoConsulta[0].ToString().Trim() != "DATA_STRING" && retornoConsulta[0].ToString().Trim() != "HORA")
                            {
                                retorno[conexaoBancoControlador.ConnectionString].Add(retornoConsulta[0].ToString().Trim());
                            }
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Same pattern against the plant-wide Ocorrencias.fdb, which needs only usina.Token,
        /// listing the columns of OCORRENCIAS except DATA.
        /// </summary>
        public static Dictionary<string, List<string>> ListaCamposBancoOcorrencias(Usina usina)
        {
            Dictionary<string, List<string>> retorno = new Dictionary<string, List<string>>();
            string connectionString = "User=soltenor;Password=<senha-banco>;Database=/etc/soltenor/" + usina.Token + "/Ocorrencias.fdb;DataSource=" + _servidorDados + ";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";

            using (FbConnection conexaoBancoOcorrencias = new FbConnection(connectionString))
            {
                conexaoBancoOcorrencias.Open();
                using (FbCommand comando = new FbCommand("SELECT rdb$field_name FROM rdb$relation_fields WHERE rdb$relation_name = 'OCORRENCIAS';", conexaoBancoOcorrencias))
                {
                    using (FbDataReader retornoConsulta = comando.ExecuteReader())
                    {
                        retorno.Add(conexaoBancoOcorrencias.ConnectionString, new List<string>());
                        while (retornoConsulta.Read())
                        {
                            if (retornoConsulta[0].ToString().Trim() != "DATA")
                            {
                                retorno[conexaoBancoOcorrencias.ConnectionString].Add(retornoConsulta[0].ToString().Trim());
                            }
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Both the database file and the table are named after equipamento.Alias. The table name
        /// is upper-cased because Firebird stores unquoted identifiers in upper case, so an alias
        /// "inversor1" looks up relation "INVERSOR1"; it is bound as a parameter rather than joined
        /// into the SQL text.
        /// </summary>
        public static Dictionary<string, List<string>> ListaCamposBancoEquipamento(Usina usina, Equipamento equipamento)
        {
            Dictionary<string, List<string>> retorno = new Dictionary<string, List<string>>();
            string connectionString = "User=soltenor;Password=<senha-banco>;Database=/etc/soltenor/" + usina.Token + "/" + equipamento.Alias + ".fdb;DataSource=" + _servidorDados + ";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";

            using (FbConnection conexaoBancoEquipamento = new FbConnection(connectionString))
            {
                conexaoBancoEquipamento.Open();
                using (FbCommand comando = new FbCommand("SELECT rdb$field_name FROM rdb$relation_fields WHERE rdb$relation_name = @nomeTabela;", conexaoBancoEquipamento))
                {
                    comando.Parameters.AddWithValue("@nomeTabela", equipamento.Alias.ToUpper());
                    using (FbDataReader retornoConsulta = comando.ExecuteReader())
                    {
                        retorno.Add(conexaoBancoEquipamento.ConnectionString, new List<string>());
                        while (retornoConsulta.Read())
                        {
                            if (retornoConsulta[0].ToString().Trim() != "DATA")
                            {
                                retorno[conexaoBancoEquipamento.ConnectionString].Add(retornoConsulta[0].ToString().Trim());
                            }
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Reads only the first row of Constantes: a controller whose name starts with "Mx30"
        /// yields NomeT1 to NomeT3, one starting with "Mx32" yields Nome1 to Nome4. Any other
        /// prefix never opens the connection and returns an empty list, as does an empty Constantes
        /// table; the list is returned from inside the using block, so the connection is disposed
        /// afterwards.
        /// </summary>
        public static List<string> ListaTemperaturas(Usina usina)
        {
            List<string> listaRetorno = new List<string>();
            string connectionString = "User=soltenor;Password=<senha-banco>;Database=/etc/soltenor/" + usina.Token + "/" + usina.Controlador.Pasta + "/Constantes.fdb;DataSource=" + _servidorDados + ";Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            string tipoControlador;

            using (FbConnection conexaoBancoControlador = new FbConnection(connectionString))
            {
                // Substring throws ArgumentOutOfRangeException when Controlador.Nome is shorter
                // than four characters, and a null name throws before any query runs.
                tipoControlador = usina.Controlador.Nome.Substring(0, 4);
                if (tipoControlador == "Mx30")
                {
                    conexaoBancoControlador.Open();
                    using (FbCommand comando = new FbCommand("SELECT NomeT1, NomeT2, NomeT3 FROM Constantes", conexaoBancoControlador))
                    {
                        using (FbDataReader retornoConsulta = comando.ExecuteReader())
                        {
                            if (retornoConsulta.Read())
                            {
                                listaRetorno.Add(retornoConsulta["NomeT1"].ToString());
                                listaRetorno.Add(retornoConsulta["NomeT2"].ToString());
                                listaRetorno.Add(retornoConsulta["NomeT3"].ToString());
                            }
                        }
                    }
                }
                else if (tipoControlador == "Mx32")
                {
                    conexaoBancoControlador.Open();
                    using (FbCommand comando = new FbCommand("SELECT Nome1, Nome2, Nome3, Nome4 FROM Constantes", conexaoBancoControlador))
                    {
                        using (FbDataReader retornoConsulta = comando.ExecuteReader())
                        {
                            if (retornoConsulta.Read())
                            {
                                listaRetorno.Add(retornoConsulta["Nome1"].ToString());
                                listaRetorno.Add(retornoConsulta["Nome2"].ToString());
                                listaRetorno.Add(retornoConsulta["Nome3"].ToString());
                                listaRetorno.Add(retornoConsulta["Nome4"].ToString());
                            }
                        }
                    }
                }

                return listaRetorno;
            }
        }

        /// <summary>
        /// Posts with no body; every value rides in the query string. Email and password are
        /// escaped with null sent as empty, while Token, Capacidade and Precos are inserted as
        /// their ToString text. A nonzero status.erro throws
        /// ErroAtualizacaoInformacoesUsinaException with the server's message, and a non-success
        /// HTTP status throws it with a fixed one; success returns nothing.
        /// </summary>
        public static async Task AtualizaConfigUsinaAsync(Usuario usuario, Usina usina)
        {
            using (HttpResponseMessage resposta = await ClienteHttp.PostAsync(String.Format("usina/info?email={0}&senha={1}&token={2}&capacidade={3}&precos={4}", Uri.EscapeDataString(usuario.Email ?? ""), Uri.EscapeDataString(usuario.Senha ?? ""), usina.Token, usina.Capacidade, usina.Precos), null))
            {
                if (resposta.IsSuccessStatusCode)
                {
                    dynamic dados = JObject.Parse(await resposta.Content.ReadAsStringAsync());
                    if (dados.status.erro != 0)
                    {
                        throw new ErroAtualizacaoInformacoesUsinaException(dados.status.mensagem.ToString());
                    }
                }
                else
                {
                    throw new ErroAtualizacaoInformacoesUsinaException("Não foi possível atualizar as configurações.");
                }
            }
        }
    }
}
