/*
 * Windows Forms window that gathers KNX group addresses from up to four ESF export files and
 * writes them into a Loxone Config file. Each ESF button parses its file line by line into
 * Adressobjekt entries tagged with one Datenrichtung and stores them in the shared list
 * adressobjekte, replacing only the entries of that kind. Choosing the Loxone file calls
 * LoxoneXML.Init and lets the user drop addresses reported as duplicates; the convert button then
 * hands the whole list to LoxoneXML.InsertInConfigFile. ButtonAktualisieren enforces this order:
 * the Loxone button needs at least one address, and converting also needs an existing Loxone file
 * path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Reflection;
using System.Linq;

namespace Loxone_KNX_Import
{
	public partial class Loxone_KNX_Import : System.Windows.Forms.Form
	{
	
		/// <summary>
		/// Shared by all handlers; the Datenrichtung of each entry tells which ESF button loaded
		/// it, so reloading one kind leaves the other kinds untouched.
		/// </summary>
		private List<Adressobjekt> adressobjekte = new List<Adressobjekt>();

	    #region Constructor

		public Loxone_KNX_Import ()
		{ 
			//Pflichtaufruf für Unterstützung des Windows Form-Designers
			InitializeComponent ();

            // Reads the file version from the entry assembly; indexing [0] assumes the attribute
            // is present.
            string Versionsnummer = ((AssemblyFileVersionAttribute)Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;
            this.Text = "Loxone KNX Import V" + Versionsnummer + " by Max Mustermann";

            // The list is still empty here, so both the Loxone and the convert button start
            // disabled.
            ButtonAktualisieren();
        
			tbx_Info.Text = "Loxone KNX Import © Max Mustermann 2016" + Environment.NewLine + "Verwendung auf eigene Gefahr." + Environment.NewLine + Environment.NewLine;
			tbx_Info.AppendText("Pfad der ESF-Dateien wählen.");
		}

		#endregion

	    #region Events

		private void btn_AktorPfad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
		
			openFileDialog1.Title = "ESF-Quelldatei für Aktorerstellung wählen";
			openFileDialog1.Multiselect = false;
			openFileDialog1.DefaultExt = "esf";
			openFileDialog1.Filter = "OPC Export File (*.esf)|*.esf|All files (*.*)|*.*";
			
			// The dialog result is not checked; a cancelled dialog leaves FileName empty, which
			// the length test below catches.
			openFileDialog1.ShowDialog();

			if (openFileDialog1.FileName.Length > 0)
			{
                //entferne eventuelle bestehende ESF-Dateien für den gleichen Zweck
                adressobjekte.RemoveAll(x => x.Datenrichtung == Datenrichtung.Aktor);

                // Baseline count after the old Aktor entries are removed, used below to count what
                // this file added.
                int AnzNeueAdressen = adressobjekte.Count;

				string openPath = openFileDialog1.FileName; //Pfad der Quelldatei
				tbx_Aktorpfad.Text = openPath;
				
				// The file is read with code page 1252.
				StreamReader streamReader = new StreamReader(openPath, System.Text.Encoding.GetEncoding(1252));
				
				while (!streamReader.EndOfStream)
				{
					// Each line is parsed on its own: a bad line shows an error box and is skipped
					// while reading continues, so a file with many bad lines shows one box per
					// line.
					try
					{
                        adressobjekte.Add(new Adressobjekt(streamReader.ReadLine(), Datenrichtung.Aktor));
					}
					catch (System.Exception ex)
					{
						MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				
				streamReader.Close();

                // Example: 10 sensor entries remain after removal, the file gives 7 valid lines,
                // so 17 − 10 = 7 new addresses are reported.
                AnzNeueAdressen = adressobjekte.Count - AnzNeueAdressen;
				tbx_Info.Text = AnzNeueAdressen + " gültige Aktor-Adressen gefunden." + Environment.NewLine + Environment.NewLine + "Weitere Quellpfade oder Loxone Config Datei wählen.";
			}
			else
			{
				// On cancel the earlier Aktor entries stay in the list; only the path box shows
				// the message.
				tbx_Aktorpfad.Text = "KEINE ESF-Datei ausgewählt!";
			}
			
			// The info text was just replaced, so the address counts are appended after two blank
			// lines.
			ButtonAktualisieren();
            tbx_Info.AppendText(Environment.NewLine + Environment.NewLine);
            InfoboxShowAdressCount();
		}

        /// <summary>
        /// Same flow as the Aktor button, but entries are tagged ErwAktor and a hint about the
        /// default ":0" suffix is shown after reading.
        /// </summary>
        private void btn_ErwAktorPfad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "ESF-Quelldatei für erweiterte Aktorerstellung wählen";
            openFileDialog1.Multiselect = false;
            openFileDialog1.DefaultExt = "esf";
            openFileDialog1.Filter = "OPC Export File (*.esf)|*.esf|All files (*.*)|*.*";

            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName.Length > 0)
            {
                //entferne eventuelle bestehende ESF-Dateien für den gleichen Zweck
                adressobjekte.RemoveAll(x => x.Datenrichtung == Datenrichtung.ErwAktor);

                int AnzNeueAdressen = adressobjekte.Count;

                string openPath = openFileDialog1.FileName; //Pfad der Quelldatei
                tbx_ErwAktorpfad.Text = openPath;

                StreamReader streamReader = new StreamReader(openPath, System.Text.Encoding.GetEncoding(1252));

                while (!streamReader.EndOfStream)
                {
                    try
                    {
                        adressobjekte.Add(new Adressobjekt(streamReader.ReadLine(), Datenrichtung.ErwAktor));
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                streamReader.Close();

                MessageBox.Show("Der Gruppenadresse wird standardmässig :0 angefügt, weitere Einstellungen sind in der Loxone Config zu tätigen!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                AnzNeueAdressen = adressobjekte.Count - AnzNeueAdressen;
                tbx_Info.Text = AnzNeueAdressen + " gültige erweiterte Aktor-Adressen gefunden." + Environment.NewLine + Environment.NewLine + "Weitere Quellpfade oder Loxone Config Datei wählen.";
            }
            else
            {
                tbx_ErwAktorpfad.Text = "KEINE ESF-Datei ausgewählt!";
            }

            ButtonAktualisieren();
            tbx_Info.AppendText(Environment.NewLine + Environment.NewLine);
            InfoboxShowAdressCount();
        }

		/// <summary>
		/// Same flow as the Aktor button, with entries tagged Sensor and replacing only earlier
		/// Sensor entries.
		/// </summary>
		private void btn_SensorPfad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
		
			openFileDialog1.Title = "ESF-Quelldatei für Sensorerstellung wählen";
			openFileDialog1.Multiselect = false;
			openFileDialog1.DefaultExt = "esf";
			openFileDialog1.Filter = "OPC Export File (*.esf)|*.esf|All files (*.*)|*.*";
			
			openFileDialog1.ShowDialog();
			
			if (openFileDialog1.FileName.Length > 0)
			{
                //entferne eventuelle bestehende ESF-Dateien für den gleichen Zweck
                adressobjekte.RemoveAll(x => x.Datenrichtung == Datenrichtung.Sensor);

                int AnzNeueAdressen = adressobjekte.Count;

				string openPath = openFileDialog1.FileName; //Pfad der Quelldatei
				tbx_Sensorpfad.Text = openPath;
				
				StreamReader streamReader = new StreamReader(openPath, System.Text.Encoding.GetEncoding(1252));
				
				while (!streamReader.EndOfStream)
				{
					try
					{
                        adressobjekte.Add(new Adressobjekt(streamReader.ReadLine(), Datenrichtung.Sensor));
					}
					catch (System.Exception ex)
					{
						MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				
				streamReader.Close();

                AnzNeueAdressen = adressobjekte.Count - AnzNeueAdressen;
				tbx_Info.Text = AnzNeueAdressen + " gültige Sensor-Adressen gefunden." + Environment.NewLine + Environment.NewLine + "Weitere Quellpfade oder Loxone Config Datei wählen.";
			}
			else
			{
				tbx_Sensorpfad.Text = "KEINE ESF-Datei ausgewählt!";
			}

			ButtonAktualisieren();
            tbx_Info.AppendText(Environment.NewLine + Environment.NewLine);
            InfoboxShowAdressCount();
		}

        /// <summary>
        /// Same flow as the Aktor button, with entries tagged ErwSensor and a hint that the address
        /// is entered under impulse by default.
        /// </summary>
        private void btn_ErwSensorPfad_Click(object sender, System.EventArgs e)
        { 
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            
            openFileDialog1.Title = "ESF-Quelldatei für erweiterte Sensorerstellung wählen";
            openFileDialog1.Multiselect = false;
            openFileDialog1.DefaultExt = "esf";
            openFileDialog1.Filter = "OPC Export File (*.esf)|*.esf|All files (*.*)|*.*";

            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName.Length > 0)
            {
                //entferne eventuelle bestehende ESF-Dateien für den gleichen Zweck
                adressobjekte.RemoveAll(x => x.Datenrichtung == Datenrichtung.ErwSensor);

                int AnzNeueAdressen = adressobjekte.Count;

                string openPath = openFileDialog1.FileName; //Pfad der Quelldatei
                tbx_ErwSensorpfad.Text = openPath;

                StreamReader streamReader = new StreamReader(openPath, System.Text.Encoding.GetEncoding(1252));

                while (!streamReader.EndOfStream)
                {
                    try
                    {
                        adressobjekte.Add(new Adressobjekt(streamReader.ReadLine(), Datenrichtung.ErwSensor));
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                streamReader.Close();

                MessageBox.Show("Die Gruppenadresse wird standardmässig unter Impuls eingetragen, weitere Einstellungen sind in der Loxone Config zu tätigen!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                AnzNeueAdressen = adressobjekte.Count - AnzNeueAdressen;
                tbx_Info.Text = AnzNeueAdressen + " gültige erweiterte Sensor-Adressen gefunden." + Environment.NewLine + Environment.NewLine + "Weitere Quellpfade oder Loxone Config Datei wählen.";
            }
            else
            {
                tbx_ErwSensorpfad.Text = "KEINE ESF-Datei ausgewählt!";
            }

            ButtonAktualisieren();
            tbx_Info.AppendText(Environment.NewLine + Environment.NewLine);
            InfoboxShowAdressCount();
        }

        /// <summary>
        /// Loads the Loxone Config file through LoxoneXML and removes, after confirmation, list
        /// entries that Init reports as already present.
        /// </summary>
        private void btn_LoxPfad_Click(object sender, EventArgs e)
        {
            string Pfad = "";
            List<Adressobjekt> doppelte = new List<Adressobjekt>();
            string LoxMeldung = null;
            int Position = -1;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Loxone Config Datei wählen";
            openFileDialog1.Multiselect = false;
            openFileDialog1.DefaultExt = "Loxone";
            openFileDialog1.Filter = "LoxoneConfig.Document (*.Loxone)|*.Loxone|All files (*.*)|*.*";

            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName.Length > 0)
            {
                Pfad = openFileDialog1.FileName;
                tbx_LoxPfad.Text = Pfad;

                try
                {
                    // A true result means no matching template; doppelte receives the addresses
                    // that Init reports as duplicates.
                    bool TemplateFehlt = LoxoneXML.Init(Pfad, out LoxMeldung, out doppelte);
                    if (TemplateFehlt && LoxoneXML.lox_Template == null)
                    {
                        // The fallback is offered only when no template was loaded at all;
                        // answering Yes retries with the most recent template, and No keeps
                        // TemplateFehlt true.
                        DialogResult dialogResult = MessageBox.Show("Kein passendes Template gefunden, soll das aktuellst vorhandene verwendet werden?" + Environment.NewLine + "Dies kann zu einer unbrauchbaren Loxone Config Datei führen.", "kein Template", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            TemplateFehlt = LoxoneXML.InitLastTemplate(out LoxMeldung);
                        }
                    }

                    if (!TemplateFehlt)
                    {
                        foreach (Adressobjekt item in doppelte) 
                        {
                            // Match on the "main/middle/group" string and the same Datenrichtung;
                            // only the first matching entry is found, so one reported duplicate
                            // removes at most one entry.
                            Position = adressobjekte.FindIndex(x => x.GruppenadresString == item.GruppenadresString && x.Datenrichtung == item.Datenrichtung);
                            if (Position >= 0)
                            {
                                DialogResult messageBoxResult = MessageBox.Show("Adresse doppelt!" + Environment.NewLine + adressobjekte[Position].GruppenadresString + " " + adressobjekte[Position].Bezeichnung + Environment.NewLine + "Soll die hinzuzufügende Adresse übersprungen werden?", "doppelte Gruppenadresse", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (messageBoxResult == DialogResult.Yes)
                                {
                                    adressobjekte.RemoveAt(Position);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Replacing the path with this message makes File.Exists fail in
                        // ButtonAktualisieren, which keeps the convert button disabled.
                        tbx_LoxPfad.Text = "KEINE gültige Loxone Config Datei ausgewählt!";
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Fehler beim Loxone Import", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Runs after an exception as well, showing whatever message Init left in
                // LoxMeldung.
                tbx_Info.Text = LoxMeldung;
            }

            ButtonAktualisieren();
            tbx_Info.AppendText(Environment.NewLine + Environment.NewLine);
            InfoboxShowAdressCount();
        }

        private void btn_Konvert_Click(object sender, System.EventArgs e)
        {
            string Meldung;

            // Passes the whole list with all four kinds; the status text from the insert replaces
            // the info box.
            LoxoneXML.InsertInConfigFile(adressobjekte, out Meldung);

            tbx_Info.Text = Meldung;

            // Shows the target path kept by LoxoneXML.
            MessageBox.Show("Datensatz erstellt unter " + LoxoneXML.Lox_ConfigPfad, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void picHilfe_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.autor.example/software/Loxone_KNX_Import.php");
        }
        #endregion
		
		#region Methoden

        /// <summary>
        /// Counts entries per Datenrichtung and appends one line only for each kind with a count
        /// above zero.
        /// </summary>
        private void InfoboxShowAdressCount()
        {
            int AnzAktoren = 0;
            int AnzErwAktoren = 0;
            int AnzSensoren = 0;
            int AnzErwSensoren = 0;

            foreach (Adressobjekt item in adressobjekte)
            {
                if (item.Datenrichtung == Datenrichtung.Aktor)
                    AnzAktoren += 1;
                if (item.Datenrichtung == Datenrichtung.ErwAktor)
                    AnzErwAktoren += 1;
                if (item.Datenrichtung == Datenrichtung.Sensor)
                    AnzSensoren += 1;
                if (item.Datenrichtung == Datenrichtung.ErwSensor)
                    AnzErwSensoren += 1;
            }

            if (AnzAktoren > 0)
            {
                tbx_Info.AppendText("Anzahl der Aktoren: " + AnzAktoren.ToString() + Environment.NewLine);
            }
            if (AnzErwAktoren > 0)
            {
                tbx_Info.AppendText("Anzahl der erwiterten Aktoren: " + AnzErwAktoren.ToString() + Environment.NewLine);
            }
            if (AnzSensoren > 0)
            {
                tbx_Info.AppendText("Anzahl der Sensoren: " + AnzSensoren.ToString() + Environment.NewLine);
            }
            if (AnzErwSensoren > 0)
            {
                tbx_Info.AppendText("Anzahl der erwiterten Sensoen: " + AnzErwSensoren.ToString() + Environment.NewLine);
            }
        }

		/// <summary>
		/// Counts entries of the four ESF kinds and switches the two later buttons on or off to
		/// match.
		/// </summary>
		private void ButtonAktualisieren()
		{
            int AnzAdressen = 0;

            foreach (Adressobjekt item in adressobjekte)
            {
                if (item.Datenrichtung == Datenrichtung.Aktor)
                    AnzAdressen += 1;
                if (item.Datenrichtung == Datenrichtung.ErwAktor)
                    AnzAdressen += 1;
                if (item.Datenrichtung == Datenrichtung.Sensor)
                    AnzAdressen += 1;
                if (item.Datenrichtung == Datenrichtung.ErwSensor)
                    AnzAdressen += 1;
            }

            if (AnzAdressen == 0)
            {
                btn_LoxPfad.Enabled = false;
            }
            else
            {
                btn_LoxPfad.Enabled = true;
            }

            // The path box holds a real file name only after a successful Loxone selection; the
            // "KEINE ..." messages fail File.Exists, so converting stays disabled.
            if (btn_LoxPfad.Enabled && File.Exists(tbx_LoxPfad.Text)) 
            {
                btn_Konvert.Enabled = true;
            }
            else
            {
                btn_Konvert.Enabled = false;
            }
        }

        #endregion
	}
}
