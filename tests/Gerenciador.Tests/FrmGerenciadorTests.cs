/*
 * Tests drive a fresh frmGerenciador through its controls. Each test starts by deleting the
 * scratch Ixveria folder and showing a new form. Esperar pumps the message loop so the form's work
 * and the answering timer can run. Each installer the form runs appends its own name to
 * instalados.log in pastaDrivers, so the log shows which installers ran and in what order. Tests
 * share that folder, the process-wide proxy and Application state, which is why parallel runs are
 * disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gerenciador.Tests
{
    // Drives frmGerenciador as Program creates it, through its controls, under Xvfb, with TMPDIR
    // at a scratch folder and the stand-in download server as http_proxy (README's test command).
    public class FrmGerenciadorTests : IDisposable
    {
        /// <summary>
        /// GetTempPath ends in a separator, so this is the Ixveria subfolder of the temp folder.
        /// </summary>
        static readonly string folderTmp = Path.GetTempPath() + "Ixveria";
        /// <summary>
        /// Gives "64" or "32", which names the drivers folder (for example drivers64) and appears
        /// in the welcome text.
        /// </summary>
        static readonly string tipo = Environment.Is64BitOperatingSystem ? "64" : "32";
        /// <summary>
        /// The package is unpacked here, so lista.txt, the installers and instalados.log are all
        /// read from this folder.
        /// </summary>
        static readonly string pastaDrivers = Path.Combine(folderTmp, "drivers" + tipo);
        frmGerenciador form;
        /// <summary>
        /// A Windows Forms timer ticks on this thread only while messages are pumped, by Esperar's
        /// DoEvents or by a modal box's own loop. It stays stopped until Responder starts it.
        /// </summary>
        readonly System.Windows.Forms.Timer respondedor = new System.Windows.Forms.Timer { Interval = 200 };
        /// <summary>
        /// Holds the captions of answered boxes, in the order they were answered.
        /// </summary>
        readonly List<string> respondidas = new List<string>();

        void Abrir()
        {
            // Removes any package or log from an earlier test, so JaBaixado must come after Abrir.
            if (Directory.Exists(folderTmp))
                Directory.Delete(folderTmp, true);
            // Lets work the form posts back to its own thread run when this thread pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Application.EnableVisualStyles();
            form = new frmGerenciador();
            form.Show();
            // Lets the form handle its showing messages before any control is read.
            Application.DoEvents();
        }

        // A package already downloaded, with this lista.txt and no installer in it.
        void JaBaixado(string lista)
        {
            // Writes a drivers.zip holding only lista.txt. Its first line holds the titles and its
            // second holds installer names separated by ';'.
            Directory.CreateDirectory(folderTmp);
            using (var zip = ZipFile.Open(Path.Combine(folderTmp, "drivers.zip"), ZipArchiveMode.Create))
            using (var escrita = new StreamWriter(zip.CreateEntry("lista.txt").Open()))
                escrita.Write(lista);
        }

        // Answers every message box that opens over the form, noting its caption.
        void Responder(DialogResult resposta)
        {
            // Each tick copies OpenForms with ToList, so forms that close as they are answered do
            // not change the collection being looped over.
            respondedor.Tick += (s, e) =>
            {
                foreach (Form aberta in Application.OpenForms.Cast<Form>().ToList())
                    if (aberta != form && aberta.Visible)
                    {
                        respondidas.Add(aberta.Text);
                        // On a modal box this closes it and makes that box return this result.
                        aberta.DialogResult = resposta;
                    }
            };
            respondedor.Start();
        }

        /// <summary>
        /// Looks only among the form's top-level controls and yields null for a missing name.
        /// </summary>
        Control Controle(string nome) => form.Controls[nome];

        void Clicar(string nome) => ((Button)Controle(nome)).PerformClick();

        /// <summary>
        /// Checks the condition, pumps messages and sleeps 50 ms until it holds. The test fails
        /// with "tempo esgotado" after 30 seconds.
        /// </summary>
        static void Esperar(Func<bool> condicao)
        {
            var limite = DateTime.Now.AddSeconds(30);
            while (!condicao())
            {
                Assert.True(DateTime.Now < limite, "tempo esgotado");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Returns an empty array until the first installer has run.
        /// </summary>
        string[] Instalados()
        {
            string log = Path.Combine(pastaDrivers, "instalados.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        // Line 0 (titles) or 1 (installers) of the package's lista.txt.
        static string[] Lista(int linha) => File.ReadAllLines(Path.Combine(pastaDrivers, "lista.txt"))[linha].Split(';');

        /// <summary>
        /// Waits until lnk01 shows, meaning the package is unpacked and listed.
        /// </summary>
        void Avancar()
        {
            Clicar("button2");
            Esperar(() => Controle("lnk01").Visible);
        }

        // Runs every component's installer with its button, each enabled when the one before exits.
        string[] InstalarTodos()
        {
            // Button names are "btnLnk0" plus i, so i=2 gives btnLnk02.
            Avancar();
            string[] instaladores = Lista(1);
            for (int i = 1; i <= instaladores.Length; i++)
            {
                Clicar("btnLnk0" + i);
                // Sair stays disabled while an installer runs.
                Assert.False(Controle("button1").Enabled);
                if (i < instaladores.Length)
                {
                    // The next button unlocks only after this installer exits. For i=2 the log
                    // must then equal the first two installer names.
                    Assert.False(Controle("btnLnk0" + (i + 1)).Enabled);
                    Esperar(() => Controle("btnLnk0" + (i + 1)).Enabled);
                    Assert.Equal(instaladores.Take(i), Instalados());
                }
            }
            return instaladores;
        }

        /// <summary>
        /// xUnit builds a new instance per test, so this runs after every test.
        /// </summary>
        public void Dispose()
        {
            respondedor.Dispose();
            form?.Dispose();
        }

        [Fact]
        public void Inicio_DizOsBitsDoSistemaEPedeAvancar()
        {
            Abrir();
            string texto = Controle("label2").Text;
            Assert.Contains("de " + tipo + " bits", texto);
            Assert.Contains("Clique em &Avançar >> para baixar", texto);
            Assert.True(Controle("button2").Visible && Controle("button1").Enabled);
        }

        [Fact]
        public void Avancar_BaixaOPacoteEListaOsComponentes()
        {
            Abrir();
            Avancar();
            Assert.Equal("01. " + Lista(0)[0], Controle("lnk01").Text);
            Assert.Equal("Instalar componente 01 >>", Controle("btnLnk01").Text);
            // Tag is expected to be the installer path joined with backslashes.
            Assert.Equal(folderTmp + @"\drivers" + tipo + @"\" + Lista(1)[0], Controle("btnLnk01").Tag);
            Assert.True(File.Exists(Path.Combine(pastaDrivers, Lista(1)[0])));
            Assert.False(Controle("progressBar").Visible);
        }

        [Fact]
        public void DownloadSemRede_AvisaEReabreAvancar()
        {
            Abrir();
            var proxy = WebRequest.DefaultWebProxy;
            // A proxy on loopback port 1 makes the download fail. The finally block restores it
            // because the setting is process-wide.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                // Started before the click so the error box gets answered.
                Responder(DialogResult.OK);
                Clicar("button2");
                Esperar(() => respondidas.Count > 0);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.Equal(new[] { "Erro ao processar" }, respondidas);
            Assert.True(Controle("button2").Enabled);
            Assert.False(Controle("progressBar").Visible);
            Assert.False(File.Exists(Path.Combine(folderTmp, "drivers.zip")));
        }

        [Fact]
        public void JaBaixado_RespondidoNao_ListaDoPacoteQueTem()
        {
            Abrir();
            // local.exe is named in lista.txt but is not in the zip.
            JaBaixado("Componente local\nlocal.exe");
            Responder(DialogResult.No);
            Avancar();
            Assert.Equal(new[] { "Componentes já baixados" }, respondidas);
            Assert.Equal("01. Componente local", Controle("lnk01").Text);
            Assert.False(Controle("lnk02").Visible);
            // With No, only lista.txt is unpacked and a single component is listed.
            Assert.Equal(new[] { "lista.txt" }, Directory.GetFiles(pastaDrivers).Select(Path.GetFileName));
        }

        [Fact]
        public void Instalar_RodaOsInstaladoresEmOrdemEPerguntaPeloPjeOffice()
        {
            Abrir();
            string[] instaladores = InstalarTodos();
            // The PJE-Office question appears only after the last installer exits.
            Responder(DialogResult.No);
            Esperar(() => Controle("button1").Enabled);
            Assert.Equal(new[] { "Instalar PJE-Office" }, respondidas);
            Assert.Equal(instaladores, Instalados());
        }

        [Fact]
        public void PjeOffice_RespondidoSim_RodaOInstaladorDele()
        {
            Abrir();
            string[] instaladores = InstalarTodos();
            Responder(DialogResult.Yes);
            Esperar(() => respondidas.Count > 0);
            // Sair stays disabled while PJeOffice.exe runs, and its log line comes after all the
            // components.
            Assert.False(Controle("button1").Enabled);
            Esperar(() => Controle("button1").Enabled);
            Assert.Equal(instaladores.Concat(new[] { "PJeOffice.exe" }), Instalados());
        }

        [Fact]
        public void Links_RodamOInstaladorDeCadaComponente()
        {
            Abrir();
            Avancar();
            string[] instaladores = Lista(1);
            // The protected OnLinkClicked is invoked by reflection to raise LinkClicked as a user
            // click would.
            var clicar = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 1; i <= instaladores.Length; i++)
            {
                var link = (LinkLabel)Controle("lnk0" + i);
                clicar.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // Waits for the log to reach i lines before clicking the next link.
                Esperar(() => Instalados().Length == i);
            }
            Assert.Equal(instaladores, Instalados());
        }

        [Fact]
        public void Sair_FechaOPrograma()
        {
            Abrir();
            Clicar("button1");
            Esperar(() => !form.Visible);
        }

        [Fact]
        public void InstaladorAusente_AvisaOpsESegue()
        {
            Abrir();
            JaBaixado("Componente ausente\nausente.exe");
            Responder(DialogResult.No);
            Avancar();
            Clicar("btnLnk01");
            // First comes "Componentes já baixados", then "Ops" for the missing installer, and the
            // form stays open.
            Esperar(() => respondidas.Count == 2);
            Assert.Equal("Ops", respondidas[1]);
            Assert.True(form.Visible);
        }
    }
}
