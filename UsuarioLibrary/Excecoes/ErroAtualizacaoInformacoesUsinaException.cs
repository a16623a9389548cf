using System;

namespace UsuarioLibrary.Excecoes
{
    /// <summary>
    /// The cloud refused to store a plant's capacity and prices.
    /// </summary>
    public class ErroAtualizacaoInformacoesUsinaException : Exception
    {
        public ErroAtualizacaoInformacoesUsinaException(string mensagem) : base(mensagem)
        {
        }
    }
}
