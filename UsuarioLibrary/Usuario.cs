using System.Collections.Generic;

namespace UsuarioLibrary
{
    /// <summary>
    /// Classe da qual gera o objeto de usuario. Este objeto será atrelado as funçoes do programa.
    /// </summary>
    public class Usuario
    {
        /// <summary>
        /// Email do usuario usado para login
        /// </summary>
        public string Email { get; }
        public string Nome { get; }
        public Empresa Empresa { get; }
        /// <summary>
        /// Senha is the only settable member, so it can change after construction while Email stays
        /// fixed.
        /// </summary>
        public string Senha { get; set; }
        /// <summary>
        /// Lista de Usinas de energia do usuario 
        /// </summary>
        public List<Usina> Usinas { get; } = new List<Usina>();

        public Usuario(string email, string nome, Empresa empresa, List<Usina> usinas)
        {
            Email = email;
            Nome = nome;
            Empresa = empresa;
            // This stores the caller's list reference, replacing the empty default list; passing
            // null leaves Usinas null.
            Usinas = usinas;
        }
    }
}
