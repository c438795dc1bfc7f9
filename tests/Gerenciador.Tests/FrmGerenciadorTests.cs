using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gerenciador.Tests
{
    // Drives frmGerenciador as Program creates it, through its controls, under Xvfb.
    public class FrmGerenciadorTests : IDisposable
    {
        frmGerenciador form;

        void Abrir()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Application.EnableVisualStyles();
            form = new frmGerenciador();
            form.Show();
            Application.DoEvents();
        }

        Control Controle(string nome) => form.Controls[nome];

        public void Dispose() => form?.Dispose();

        [Fact]
        public void Inicio_DizOsBitsDoSistemaEPedeAvancar()
        {
            Abrir();
            string texto = Controle("label2").Text;
            Assert.Contains(Environment.Is64BitOperatingSystem ? "de 64 bits" : "de 32 bits", texto);
            Assert.Contains("Clique em &Avançar >> para baixar", texto);
            Assert.True(Controle("button2").Visible && Controle("button1").Enabled);
        }
    }
}
