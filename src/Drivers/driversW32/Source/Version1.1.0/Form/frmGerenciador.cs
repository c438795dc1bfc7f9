/*
 * Downloads a zip of installers that matches the OS bitness into a temp folder, extracts it, reads
 * a component list and walks the user through running each installer in order. button2_Click picks
 * the URL and folder, then either starts an asynchronous download or reuses an existing zip;
 * either path leads to descompacta and then mostraLista, which fill the five link labels and stack
 * the step buttons over button2. Each step button starts its installer, keeps the Process in
 * p1..p5 and reveals the next step button disabled; timer1_Tick polls once a second and enables
 * that button when the previous process exits. When the last listed installer exits, the tick
 * offers one optional extra installer and then re-enables the exit button. The steps share
 * folderTmp, driversTipo, ultimoProcesso and pAtivo, so button2_Click must run before any of them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace Gerenciador
{
    public partial class frmGerenciador : Form
    {
        /// <summary>
        /// Set by button2_Click and used to build every later path, so it is null until the first
        /// click of button2.
        /// </summary>
        private string folderTmp;
        /// <summary>
        /// Holds Environment.Version, the runtime version, which the Load handler prints as the
        /// version in label2.
        /// </summary>
        private string VerWin = Environment.Version.ToString();
        private bool bol64bit = Environment.Is64BitOperatingSystem;
        /// <summary>
        /// Title of the highest-numbered listed component, shown in the closing message of
        /// btnLnk05_Click.
        /// </summary>
        private string ultimoInstalador = "";
        /// <summary>
        /// Starts as the full path of the last listed installer; the step that launches that path
        /// replaces it with the process name so timer1_Tick can recognise the final installer
        /// through pAtivo.
        /// </summary>
        private string ultimoProcesso = "";
        /// <summary>
        /// Either "64" or "32", appended to "drivers" to name the extraction folder, for example
        /// drivers64.
        /// </summary>
        private string driversTipo;

        public frmGerenciador()
        {
            InitializeComponent();
        }

        void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            lblMsg.Text = "Aguarde! Baixando arquivos... " + e.ProgressPercentage + "%";
            progressBar.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// On error it deletes the partial zip, so the next click does not offer to reuse a broken
        /// file, and restores the controls the same way the catch in button2_Click does; otherwise
        /// extraction follows.
        /// </summary>
        void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                File.Delete(folderTmp + @"\drivers.zip");
                Cursor.Current = Cursors.Default;
                button2.Enabled = true;
                lblMsg.Visible = false;
                progressBar.Visible = false;
                MessageBox.Show(e.Error.Message, "Erro ao processar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            descompacta();
        }
        private void descompacta()
        {
            lblMsg.Text = "Descompactando arquivos...";
            // Lets the new label text paint before the blocking extraction starts.
            Application.DoEvents();
            string local = folderTmp + @"\drivers.zip";
            string local2 = folderTmp + @"\drivers" + driversTipo;
            // ExtractToDirectory throws when a target file already exists, so an earlier
            // extraction is removed first.
            if (Directory.Exists(local2))
            {
                Directory.Delete(local2, true);
            }
            System.IO.Compression.ZipFile.ExtractToDirectory(local, local2);
            mostraLista();
        }
        /// <summary>
        /// lista.txt must have at least two lines: the first holds titles and the second holds
        /// installer file names, both split on ';' and paired by index. For "A;B" and
        /// "a.exe;b.exe", two links appear, btnLnk01 and btnLnk02 get the paths to a.exe and b.exe
        /// as Tag, ultimoInstalador becomes "B", and titles past the fifth are ignored.
        /// </summary>
        private void mostraLista()
        {
            // label2.Tag still holds the OS sentence built in the Load handler.
            label2.Text = label2.Tag + Environment.NewLine + Environment.NewLine + "A instalação dos componentes abaixo listados é necessária para o funcionamento de seu certificado digital:";

            String[] list = File.ReadAllLines(folderTmp + @"\drivers" + driversTipo + @"\lista.txt");
            string[] title = list[0].Split(';');
            string[] link = list[1].Split(';');

            lnk01.Visible = false;
            lnk02.Visible = false;
            lnk03.Visible = false;
            lnk04.Visible = false;
            lnk05.Visible = false;
            button2.Visible = false;

            // Only component 1's button is shown at once; each later block prepares a hidden
            // button that the previous step reveals. A button whose block does not run keeps a
            // null Tag, which the step handlers read as "no further component".
            if (title.Length >= 1)
            {
                lnk01.Text = "01. " + title[0];
                lnk01.Links.Add(0, lnk01.Text.Length, folderTmp + @"\drivers" + driversTipo + @"\" + link[0]);
                lnk01.Visible = true;

                // Every step button takes button2's size and position, so the current step appears
                // in its place.
                btnLnk01.Size = button2.Size;
                btnLnk01.Location = button2.Location;
                btnLnk01.Text = "Instalar componente 01 >>";
                btnLnk01.Tag = lnk01.Links[0].LinkData;
                btnLnk01.Visible = true;
                lblMsg.Font = new Font(lblMsg.Font, FontStyle.Bold);
                lblMsg.Text = string.Format("Para iniciar a instalação, clique no botão {0}.{1}Acompanhe o processamento na nova janela que será aberta",btnLnk01.Text,Environment.NewLine);
                // Each block overwrites these two fields, so after the last block that runs they
                // describe the highest-numbered component.
                ultimoInstalador = title[0];
                ultimoProcesso = btnLnk01.Tag.ToString();
                // Enter now triggers the first install step instead of the hidden button2.
                this.AcceptButton = btnLnk01;//botão default é o da caixa
            }
            // Same setup as component 1, except the button stays hidden until btnLnk01_Click
            // reveals it.
            if (title.Length >= 2)
            {
                lnk02.Text = "02. " + title[1];
                lnk02.Links.Add(0, lnk02.Text.Length, folderTmp + @"\drivers" + driversTipo + @"\" + link[1]);
                lnk02.Visible = true;

                btnLnk02.Size = button2.Size;
                btnLnk02.Location = button2.Location;
                btnLnk02.Text = "Instalar componente 02 >>";
                btnLnk02.Tag = lnk02.Links[0].LinkData;

                ultimoInstalador = title[1];
                ultimoProcesso = btnLnk02.Tag.ToString();
            }
            if (title.Length >= 3)
            {
                lnk03.Text = "03. " + title[2];
                lnk03.Links.Add(0, lnk03.Text.Length, folderTmp + @"\drivers" + driversTipo + @"\" + link[2]);
                lnk03.Visible = true;

                btnLnk03.Size = button2.Size;
                btnLnk03.Location = button2.Location;
                btnLnk03.Text = "Instalar componente 03 >>";
                btnLnk03.Tag = lnk03.Links[0].LinkData;

                ultimoInstalador = title[2];
                ultimoProcesso = btnLnk03.Tag.ToString();
            }
            if (title.Length >= 4)
            {
                lnk04.Text = "04. " + title[3];
                lnk04.Links.Add(0, lnk04.Text.Length, folderTmp + @"\drivers" + driversTipo + @"\" + link[3]);
                lnk04.Visible = true;

                btnLnk04.Size = button2.Size;
                btnLnk04.Location = button2.Location;
                btnLnk04.Text = "Instalar componente 04 >>";
                btnLnk04.Tag = lnk04.Links[0].LinkData;

                ultimoInstalador = title[3];
                ultimoProcesso = btnLnk04.Tag.ToString();
            }
            if (title.Length >= 5)
            {
                lnk05.Text = "05. " + title[4];
                lnk05.Links.Add(0, lnk05.Text.Length, folderTmp + @"\drivers" + driversTipo + @"\" + link[4]);
                lnk05.Visible = true;

                btnLnk05.Size = button2.Size;
                btnLnk05.Location = button2.Location;
                btnLnk05.Text = "Instalar componente 05 >>";
                btnLnk05.Tag = lnk05.Links[0].LinkData;

                ultimoInstalador = title[4];
                ultimoProcesso = btnLnk05.Tag.ToString();
            }

            Cursor.Current = Cursors.Default;
            button2.Visible = false;
            progressBar.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Tag keeps the OS sentence for mostraLista; in it {1} is "64 bits" or "32 bits" and {0}
        /// is VerWin.
        /// </summary>
        private void frmGerenciador_Load(object sender, EventArgs e)
        {
            label2.Tag = string.Format("O sistema operacional de seu computador é de {1}. Versão {0}.", VerWin, bol64bit ? "64 bits" : "32 bits");
            label2.Text = string.Format(label2.Tag + "{0}Clique em {1} para baixar os arquivos necessários para a instalação de seu certificado digital.",Environment.NewLine+Environment.NewLine,button2.Text);
        }

        /// <summary>
        /// Chooses the 64- or 32-bit zip and folder suffix from bol64bit, ensures the temp folder
        /// exists, and asks about reuse only when drivers.zip is already there.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                string url = @"http://downloads.example/instaladores/driversW64.v2.zip";
                driversTipo = "64";
                if (!bol64bit)
                {
                    url = @"http://downloads.example/instaladores/driversW32.v2.zip";
                    driversTipo = "32";
                }
                
                folderTmp = Path.GetTempPath() + "Ixveria";
                if (!Directory.Exists(folderTmp))
                {
                    Directory.CreateDirectory(folderTmp);
                }

                // Yes means "download"; the question sets Button2 (No) as default, so Enter reuses
                // the existing zip.
                DialogResult confirm = DialogResult.Yes;
                if (File.Exists(folderTmp + @"\drivers.zip"))
                {
                    confirm = MessageBox.Show("Os componentes necessários para a instalação de seu certificado digital já foram baixados. Você deseja baixa-los novamente?", "Componentes já baixados", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2);
                }

                Cursor.Current = Cursors.WaitCursor;
                button2.Enabled = false;
                lblMsg.Text = "";
                lblMsg.Visible = true;
                progressBar.Visible = true;
                
                // Paints the wait cursor, disabled button and progress bar before the work begins.
                Application.DoEvents();

                // No skips the download and extracts the existing zip at once.
                if (confirm == DialogResult.No)
                {
                    descompacta();
                }
                else
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                        wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                        // Returns immediately; the progress and completion handlers registered
                        // above carry the flow on to descompacta.
                        wc.DownloadFileAsync(new Uri(url), folderTmp + @"\drivers.zip");
                    }
                }
            }
            catch (Exception erro)
            {
                // Restores the state from before the click so the user can retry.
                Cursor.Current = Cursors.Default;
                button2.Enabled = true;
                lblMsg.Visible = false;
                progressBar.Visible = false;
                MessageBox.Show(erro.Message, "Erro ao processar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the installer directly, outside the step sequence: the process is not stored in
        /// p1..p5, so timer1_Tick never tracks it.
        /// </summary>
        private void lnk01_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void lnk02_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void lnk03_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void lnk04_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void lnk05_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
        /// <summary>
        /// p1..p5 hold each step's process until the following step is accepted; pAtivo is the most
        /// recently started one; ativouPje makes the extra-installer question appear at most once.
        /// </summary>
        Process p1, p2, p3, p4, p5;
        Process pAtivo;
        bool ativouPje = false;
        /// <summary>
        /// The first step: it starts the installer from its Tag, begins polling and then either
        /// reveals step 2 disabled or, with no second component, jumps to the finishing logic in
        /// btnLnk05_Click.
        /// </summary>
        private void btnLnk01_Click(object sender, EventArgs e)
        {
            try
            {
                btnLnk01.Enabled = false;
                lnk01.Enabled = false;
                // The exit button stays disabled until timer1_Tick sees the final installer exit.
                button1.Enabled = false;
                p1 = System.Diagnostics.Process.Start(btnLnk01.Tag.ToString());
                pAtivo = p1;
                // True only when component 1 is the last one listed; the path is replaced by the
                // process name that timer1_Tick compares against.
                if (ultimoProcesso == btnLnk01.Tag.ToString())
                {
                    ultimoProcesso = pAtivo.ProcessName;
                }
                // Polling starts only here, so later steps depend on step 1 having run.
                timer1.Enabled = true;
                lblMsg.Text = "Abrindo instalador " + p1.ProcessName + "...";
                // Paints the message now, because the Sleep below blocks the UI thread for 3
                // seconds.
                lblMsg.Refresh();
                System.Threading.Thread.Sleep(3000);
                // A null Tag means mostraLista found no second component.
                if (btnLnk02.Tag == null)
                {
                    btnLnk05_Click(sender, e);
                }
                else
                {
                    btnLnk02.Enabled = false;
                    btnLnk02.Visible = true;
                    this.AcceptButton = btnLnk02;//botão default é o do próximo
                    lblMsg.Text = string.Format("Aguarde a instalação do 1º componente,{0}em seguida clique no botão {1}",Environment.NewLine,btnLnk02.Text);
                }
                btnLnk01.Visible = false;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Ops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Steps 2 to 4 share this pattern: confirm if the previous installer is still running,
        /// start this one, then reveal the next step or finish.
        /// </summary>
        private void btnLnk02_Click(object sender, EventArgs e)
        {
            try
            {
                if (p1 != null && !p1.HasExited)
                {
                    // Any answer other than Yes, including Cancel, returns with every control and
                    // field unchanged.
                    if (MessageBox.Show(string.Format("A instalação do componente {0} ainda está aberta, você realmente deseja executar a próxima instalação?", p1.ProcessName), "Processo em execução", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                // Dropping p1 stops timer1_Tick from re-enabling btnLnk02 on later ticks.
                p1 = null;
                btnLnk02.Enabled = false;
                lnk02.Enabled = false;
                p2 = System.Diagnostics.Process.Start(btnLnk02.Tag.ToString());
                pAtivo = p2;
                if (ultimoProcesso == btnLnk02.Tag.ToString())
                {
                    ultimoProcesso = pAtivo.ProcessName;
                }
                lblMsg.Text = "Abrindo instalador " + p2.ProcessName + "...";
                lblMsg.Refresh();
                System.Threading.Thread.Sleep(3000);
                if (btnLnk03.Tag == null)
                {
                    btnLnk05_Click(sender, e);
                }
                else
                {
                    btnLnk03.Enabled = false;
                    btnLnk03.Visible = true;
                    this.AcceptButton = btnLnk03;//botão default é o do próximo
                    lblMsg.Text = string.Format("Aguarde a instalação do 2º componente,{0}em seguida clique no botão {1}", Environment.NewLine, btnLnk03.Text);
                }
                btnLnk02.Visible = false;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Ops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnLnk03_Click(object sender, EventArgs e)
        {
            try
            {
                if (p2 != null && !p2.HasExited)
                {
                    if (MessageBox.Show(string.Format("A instalação do componente {0} ainda está aberta, você realmente deseja executar a próxima instalação?", p2.ProcessName), "Processo em execução", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                p2 = null;
                btnLnk03.Enabled = false;
                lnk03.Enabled = false;
                p3 = System.Diagnostics.Process.Start(btnLnk03.Tag.ToString());
                pAtivo = p3;
                if (ultimoProcesso == btnLnk03.Tag.ToString())
                {
                    ultimoProcesso = pAtivo.ProcessName;
                }
                lblMsg.Text = "Abrindo instalador " + p3.ProcessName + "...";
                lblMsg.Refresh();
                System.Threading.Thread.Sleep(3000);
                if (btnLnk04.Tag == null)
                {
                    btnLnk05_Click(sender, e);
                }
                else
                {
                    btnLnk04.Enabled = false;
                    btnLnk04.Visible = true;
                    this.AcceptButton = btnLnk04;//botão default é o do próximo
                    lblMsg.Text = string.Format("Aguarde a instalação do 3º componente,{0}em seguida clique no botão {1}", Environment.NewLine, btnLnk04.Text);
                }
                btnLnk03.Visible = false;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Ops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnLnk04_Click(object sender, EventArgs e)
        {
            try
            {
                if (p3 != null && !p3.HasExited)
                {
                    if (MessageBox.Show(string.Format("A instalação do componente {0} ainda está aberta, você realmente deseja executar a próxima instalação?", p3.ProcessName), "Processo em execução", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                p3 = null;
                btnLnk04.Enabled = false;
                lnk04.Enabled = false;
                p4 = System.Diagnostics.Process.Start(btnLnk04.Tag.ToString());
                pAtivo = p4;
                if (ultimoProcesso == btnLnk04.Tag.ToString())
                {
                    ultimoProcesso = pAtivo.ProcessName;
                }
                lblMsg.Text = "Abrindo instalador " + p4.ProcessName + "...";
                lblMsg.Refresh();
                System.Threading.Thread.Sleep(3000);
                if (btnLnk05.Tag == null)
                {
                    btnLnk05_Click(sender, e);
                }
                else
                {
                    btnLnk05.Enabled = false;
                    btnLnk05.Visible = true;
                    this.AcceptButton = btnLnk05;//botão default é o do próximo
                    lblMsg.Text = string.Format("Aguarde a instalação do 4º componente,{0}em seguida clique no botão {1}", Environment.NewLine, btnLnk05.Text);
                }
                btnLnk04.Visible = false;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Ops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Also serves as the finisher: earlier steps call it directly when their next Tag is null,
        /// and in that case no installer is launched here and only the closing message is set.
        /// </summary>
        private void btnLnk05_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnLnk05.Tag != null)
                {
                    if (p4 != null && !p4.HasExited)
                    {
                        if (MessageBox.Show(string.Format("A instalação do componente {0} ainda está aberta, você realmente deseja executar a próxima instalação?", p4.ProcessName), "Processo em execução", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    p4 = null;
                    btnLnk05.Enabled = false;
                    lnk05.Enabled = false;
                    p5 = System.Diagnostics.Process.Start(btnLnk05.Tag.ToString());
                    pAtivo = p5;
                    if (ultimoProcesso == btnLnk05.Tag.ToString())
                    {
                        ultimoProcesso = pAtivo.ProcessName;
                    }
                    lblMsg.Text = "Abrindo instalador " + p5.ProcessName + "...";
                    lblMsg.Refresh();
                    System.Threading.Thread.Sleep(3000);
                }
                btnLnk01.Visible = false;
                btnLnk02.Visible = false;
                btnLnk03.Visible = false;
                btnLnk04.Visible = false;
                btnLnk05.Visible = false;
                // With ultimoInstalador "B" and button1.Text "&Sair", this reads "...do componente
                // B, em seguida clique no botão &Sair"; {1} is a single space instead of a line
                // break.
                lblMsg.Text = string.Format("Aguarde a finalização da instalação do componente {2},{1}em seguida clique no botão {0}",button1.Text," ",ultimoInstalador);
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Ops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Only drops the references, so the timer has nothing to poll; running installers keep
        /// running.
        /// </summary>
        private void frmGerenciador_FormClosing(object sender, FormClosingEventArgs e)
        {
            p1 = null;
            p2 = null;
            p3 = null;
            p4 = null;
            p5 = null;
        }

        /// <summary>
        /// Runs every 1000 ms, as set in the designer, while timer1 is enabled. For each step it
        /// enables the next button once the tracked process has exited, and brings back a minimized
        /// window only if that button is on screen.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (p1 != null)
            {
                if (p1.HasExited)
                {
                    btnLnk02.Enabled = true;
                    if (btnLnk02.Visible && WindowState == FormWindowState.Minimized)
                        WindowState = FormWindowState.Normal;
                }
            }
            if (p2 != null)
            {
                if (p2.HasExited)
                {
                    btnLnk03.Enabled = true;
                    if (btnLnk03.Visible && WindowState == FormWindowState.Minimized)
                        WindowState = FormWindowState.Normal;
                }
            }
            if (p3 != null)
            {
                if (p3.HasExited)
                {
                    btnLnk04.Enabled = true;
                    if (btnLnk04.Visible && WindowState == FormWindowState.Minimized)
                        WindowState = FormWindowState.Normal;
                }
            }
            if (p4 != null)
            {
                if (p4.HasExited)
                {
                    btnLnk05.Enabled = true;
                    if (btnLnk05.Visible && WindowState == FormWindowState.Minimized)
                        WindowState = FormWindowState.Normal; 
                }
            }
            // The last numbered step has no next button, so an exit only restores the window.
            if (p5 != null)
            {
                if (p5.HasExited && WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal; 
            }
            // Detects the exit of the final listed installer, matched by process name, since
            // ultimoProcesso was turned into a name when that installer started.
            if (pAtivo != null)
            {
                if (pAtivo.ProcessName.ToLower() == ultimoProcesso.ToLower())
                {
                    if (pAtivo.HasExited)
                    {
                        // The timer is stopped while the modal question is open, so ticks arriving
                        // during the dialog cannot ask it again.
                        if (!ativouPje)
                        {
                            timer1.Enabled = false;
                            ativouPje = true;
                            if (MessageBox.Show("Você é advogado(a) e deseja instalar o PJE-Office?", "Instalar PJE-Office", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The extra installer is expected in the same extraction folder;
                                // it becomes pAtivo and the new ultimoProcesso, so its exit is
                                // detected by this same check.
                                string local2 = folderTmp + @"\drivers" + driversTipo + @"\PJeOffice.exe";
                                pAtivo = System.Diagnostics.Process.Start(local2);
                                ultimoProcesso = pAtivo.ProcessName;
                                timer1.Enabled = true;
                                lblMsg.Text = string.Format("Aguarde a finalização da instalação do PJE-Office, em seguida clique no botão {0}",button1.Text);
                            }
                            else
                            {
                                // Answering No re-enables polling: on the next tick pAtivo is
                                // still exited and ativouPje is true, so the else branch stops the
                                // timer and enables the exit button.
                                timer1.Enabled = true;
                            }
                        }
                        else
                        {
                            // Second detection, either after the extra installer exits or after it
                            // was declined: polling ends for good and the user may leave.
                            timer1.Enabled = false;
                            button1.Enabled = true;
                        }
                        if (WindowState == FormWindowState.Minimized)
                            WindowState = FormWindowState.Normal; 
                    }
                }
            }
        }
    }
}
