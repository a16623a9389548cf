using System;
using System.IO;

using Newtonsoft.Json;

namespace UsuarioLibrary
{
    public static class LocalHelper
    {
        //Cria o diretorio de exportacoes correspondente ao formato informado.
        public static void CriaDiretorio(string formato)
        {
            // CreateDirectory does nothing if the folder exists, so this can be called before
            // every save.
            Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "/MX Core/Exportações/" + formato);
        }
    }
}
