/*
 * Loads a chosen file's bytes, applies a reversible bit transform to each byte, and writes the
 * result beside the input under a name typed into one of two text boxes. Opening a file fills
 * input_list and records its folder in path. Encrypt and Decrypt both read input_list, so
 * decrypting requires opening a previously encrypted file. Closing the form clears the owner's
 * reference to it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SPISupport
{
	public class cCryptologyDlog : System.Windows.Forms.Form
	{
		private cCtrlr dCtrlr;
		/// <summary>
		/// Folder of the last opened file, kept with its trailing backslash so that a bare filename
		/// can be appended.
		/// </summary>
		private string path = "";
		/// <summary>
		/// Encrypt and Decrypt only append to these lists, so each button handler clears its list
		/// before calling them.
		/// </summary>
		private List<byte> encrypted_list;
		private List<byte> decrypted_list;
		private List<byte> input_list;
		/// <summary>
		/// Set by each action button just before SaveFile; it picks which list gets written.
		/// </summary>
		bool save_encrypted = true;

		public cCryptologyDlog( cCtrlr owner )
		{
			InitializeComponent( );
			dCtrlr = owner;
            input_list = new List<byte>();
            encrypted_list = new List<byte>();
            decrypted_list = new List<byte>();
        }

        /// <summary>
        /// Reads one byte at a time. The loop has no exit of its own and ends only when ReadByte
        /// throws EndOfStreamException at the end of the file. Any other error is shown in a
        /// message box and leaves the bytes read so far in the list.
        /// </summary>
        public void ReadFile(string filename)
        {
            FileStream inputfs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader inputbr = new BinaryReader(inputfs);
            byte b = 0;
            bool reading = true;

            if (File.Exists(filename))
            {
                input_list.Clear();

                try
                {
                    inputbr.BaseStream.Position = 0;
                    while (reading)
                    {
                        b = inputbr.ReadByte();
                        input_list.Add(b);
                    }
                }
                catch (EndOfStreamException)
                {
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    inputbr.Close();
                    inputfs.Close();
                }
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, and an empty list yields an empty file.
        /// </summary>
        private void SaveFile(string filename)
        {
            FileStream outputfs = new FileStream(filename, FileMode.Create);
            BinaryWriter outputbw = new BinaryWriter(outputfs);

            if (save_encrypted)
            {
                for (int i = 0; i < encrypted_list.Count; ++i)
                {
                    outputbw.Write(encrypted_list[i]);
                }
            }
            else
            {
                for (int i = 0; i < decrypted_list.Count; ++i)
                {
                    outputbw.Write(decrypted_list[i]);
                }
            }

            outputbw.Close();
            outputfs.Close();
        }

        private void Encrypt()
        {
            byte b = 0;
            byte mask1 = (byte)0x10;
            byte mask2 = (byte)0x01;
            int c = 0;

            for (int i = 0; i < input_list.Count; ++i)
            {
                b = input_list[i];
                // Flips bits 0 and 4, keeps bits 1, 2, 3, 5 and 6, and sets bit 7, so the input's
                // own bit 7 is not kept. For example, 0x41 becomes 0x40|0x10|0x80 = 0xD0.
                c = (mask1 ^ (b & mask1)) | (mask2 ^ (b & mask2)) | (b & 0x6E) | 0x80;
                encrypted_list.Add((byte)c);
            }
        }

        private void Decrypt()
        {
            byte b = 0;
            byte mask1 = (byte)0x10;
            byte mask2 = (byte)0x01;
            int c = 0;

            for (int i = 0; i < input_list.Count; ++i)
            {
                b = input_list[i];
                // Only bytes with bit 7 set are transformed, by flipping bits 0 and 4 and clearing
                // bit 7, so 0xD0 gives back 0x41; all other bytes are copied unchanged.
                if ((b & 0x80) == 0x80)
                {
                    c = (mask1 ^ (b & mask1)) | (mask2 ^ (b & mask2)) | (b & 0x6E);
                }
                else
                {
                    c = b;
                }
                decrypted_list.Add((byte)c);
            }
        }

		private void OpenFileBtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog open_dialog = new OpenFileDialog();

			if (open_dialog.ShowDialog() != DialogResult.OK)
			{
                return;
			}
            ReadFile(open_dialog.FileName);

            // For C:\data\a.bin, i is 7, path becomes C:\data\ and the labels show C:\data and
            // a.bin. With no backslash, path keeps its previous value, the path label is emptied
            // and the whole name is shown as the file name.
            int i = open_dialog.FileName.LastIndexOf("\\");
            if (i != -1)
            {
                path = open_dialog.FileName.Substring(0, i + 1);
            }
            InputPathLbl.Text = open_dialog.FileName.Substring(0, Math.Max(i, 0));
            InputFilenameLbl.Text = open_dialog.FileName.Substring(i + 1, open_dialog.FileName.Length - i - 1);
        }

		private void EncryptBtn_Click( object sender, System.EventArgs e )
		{
            save_encrypted = true;
            encrypted_list.Clear();
            Encrypt();
            // The button is enabled only while this text box is non-empty.
            SaveFile(path + EncryptedFilenameTBx.Text);
            MessageBox.Show(String.Format("Encryption complete, saved to {0}.", EncryptedFilenameTBx.Text));
		}

		private void DecryptBtn_Click( object sender, System.EventArgs e )
		{
            save_encrypted = false;
            decrypted_list.Clear();
            Decrypt();
            SaveFile(path + DecryptedFilenameTBx.Text);
            MessageBox.Show(String.Format("Decryption complete, saved to {0}.", DecryptedFilenameTBx.Text));
		}

		private void cCryptologyDlog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clears the owner's CryptologyDlog slot so it no longer holds this closed form.
			dCtrlr.Cfg.CryptologyDlog = null;
		}

		private void EncryptedFilenameTBx_TextChanged( object sender, System.EventArgs e )
		{
			EncryptBtn.Enabled = ( EncryptedFilenameTBx.Text.Length > 0 );
		}

		private void DecryptedFilenameTBx_TextChanged( object sender, System.EventArgs e )
		{
			DecryptBtn.Enabled = ( DecryptedFilenameTBx.Text.Length > 0 );
		}

        #region "Windows Form Designer generated code"
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button DecryptBtn;
        private System.Windows.Forms.Button EncryptBtn;
        private System.Windows.Forms.Button OpenFileBtn;
        private System.Windows.Forms.TextBox DecryptedFilenameTBx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox EncryptedFilenameTBx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label InputPathLbl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label InputFilenameLbl;

		protected override void Dispose(bool disposing)
		{
            if (disposing)
			{
                if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DecryptBtn = new System.Windows.Forms.Button();
            this.EncryptBtn = new System.Windows.Forms.Button();
            this.OpenFileBtn = new System.Windows.Forms.Button();
            this.DecryptedFilenameTBx = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.EncryptedFilenameTBx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.InputPathLbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.InputFilenameLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DecryptBtn
            // 
            this.DecryptBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DecryptBtn.Enabled = false;
            this.DecryptBtn.Location = new System.Drawing.Point(470, 160);
            this.DecryptBtn.Name = "DecryptBtn";
            this.DecryptBtn.Size = new System.Drawing.Size(60, 23);
            this.DecryptBtn.TabIndex = 11;
            this.DecryptBtn.Text = "Decrypt";
            this.DecryptBtn.UseVisualStyleBackColor = true;
            this.DecryptBtn.Click += new System.EventHandler(this.DecryptBtn_Click);
            // 
            // EncryptBtn
            // 
            this.EncryptBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EncryptBtn.Enabled = false;
            this.EncryptBtn.Location = new System.Drawing.Point(466, 112);
            this.EncryptBtn.Name = "EncryptBtn";
            this.EncryptBtn.Size = new System.Drawing.Size(64, 23);
            this.EncryptBtn.TabIndex = 12;
            this.EncryptBtn.Text = "Encrypt";
            this.EncryptBtn.UseVisualStyleBackColor = true;
            this.EncryptBtn.Click += new System.EventHandler(this.EncryptBtn_Click);
            // 
            // OpenFileBtn
            // 
            this.OpenFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenFileBtn.Location = new System.Drawing.Point(466, 58);
            this.OpenFileBtn.Name = "OpenFileBtn";
            this.OpenFileBtn.Size = new System.Drawing.Size(64, 23);
            this.OpenFileBtn.TabIndex = 10;
            this.OpenFileBtn.Text = "Open File";
            this.OpenFileBtn.UseVisualStyleBackColor = true;
            this.OpenFileBtn.Click += new System.EventHandler(this.OpenFileBtn_Click);
            // 
            // DecryptedFilenameTBx
            // 
            this.DecryptedFilenameTBx.Location = new System.Drawing.Point(8, 163);
            this.DecryptedFilenameTBx.Name = "DecryptedFilenameTBx";
            this.DecryptedFilenameTBx.Size = new System.Drawing.Size(455, 20);
            this.DecryptedFilenameTBx.TabIndex = 9;
            this.DecryptedFilenameTBx.TextChanged += new System.EventHandler(this.DecryptedFilenameTBx_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Save decrypted file as:";
            // 
            // EncryptedFilenameTBx
            // 
            this.EncryptedFilenameTBx.Location = new System.Drawing.Point(8, 115);
            this.EncryptedFilenameTBx.Name = "EncryptedFilenameTBx";
            this.EncryptedFilenameTBx.Size = new System.Drawing.Size(455, 20);
            this.EncryptedFilenameTBx.TabIndex = 7;
            this.EncryptedFilenameTBx.TextChanged += new System.EventHandler(this.EncryptedFilenameTBx_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Save encrypted file as:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "File Path";
            // 
            // InputPathLbl
            // 
            this.InputPathLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InputPathLbl.Location = new System.Drawing.Point(8, 24);
            this.InputPathLbl.Name = "InputPathLbl";
            this.InputPathLbl.Size = new System.Drawing.Size(522, 27);
            this.InputPathLbl.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "File To Read";
            // 
            // InputFilenameLbl
            // 
            this.InputFilenameLbl.Location = new System.Drawing.Point(8, 75);
            this.InputFilenameLbl.Name = "InputFilenameLbl";
            this.InputFilenameLbl.Size = new System.Drawing.Size(455, 21);
            this.InputFilenameLbl.TabIndex = 4;
            // 
            // cCryptologyDlog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 195);
            this.Controls.Add(this.DecryptBtn);
            this.Controls.Add(this.EncryptBtn);
            this.Controls.Add(this.OpenFileBtn);
            this.Controls.Add(this.DecryptedFilenameTBx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EncryptedFilenameTBx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InputFilenameLbl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.InputPathLbl);
            this.Controls.Add(this.label1);
            this.Name = "cCryptologyDlog";
            this.Text = "Cryptology";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cCryptologyDlog_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
