using System;

namespace UsuarioLibrary.Excecoes
{
    /// <summary>
    /// Login refused by the cloud: the message is the server's, or a fixed one when it did not answer.
    /// </summary>
    public class UsuarioNaoEncontradoException : Exception
    {
        public UsuarioNaoEncontradoException(string mensagem) : base(mensagem)
        {
        }
    }
}
