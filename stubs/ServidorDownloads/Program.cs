// Stand-in for the download server of the driver packages, which can't be reached here. The
// program reaches it as its HTTP proxy (http_proxy), so its URL stays as it is.
// Usage: ServidorDownloads <port> <folder of packages> <stand-in installer .exe>
// GET .../instaladores/<package>.zip zips <folder of packages>/<package>/ at request time: its
// lista.txt, and the stand-in installer under each file name on lista.txt's second line and as
// PJeOffice.exe. 404 for a package it does not have.
using System.IO.Compression;
using System.Net;

var servidor = new HttpListener();
servidor.Prefixes.Add($"http://*:{args[0]}/");
servidor.Start();
while (true)
{
    var contexto = servidor.GetContext();
    var caminho = contexto.Request.Url!.AbsolutePath;
    var pasta = Path.Combine(args[1], Path.GetFileNameWithoutExtension(caminho));
    var resposta = contexto.Response;
    if (caminho.StartsWith("/instaladores/") && caminho.EndsWith(".zip") && Directory.Exists(pasta))
    {
        var pacote = new MemoryStream();
        using (var zip = new ZipArchive(pacote, ZipArchiveMode.Create, true))
        {
            var lista = Path.Combine(pasta, "lista.txt");
            zip.CreateEntryFromFile(lista, "lista.txt");
            foreach (var nome in File.ReadAllLines(lista)[1].Split(';').Append("PJeOffice.exe"))
                zip.CreateEntryFromFile(args[2], nome);
        }
        resposta.ContentLength64 = pacote.Length;
        pacote.WriteTo(resposta.OutputStream);
    }
    else
    {
        resposta.StatusCode = 404;
    }
    resposta.Close();
}
