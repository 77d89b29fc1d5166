namespace LARA_Configurator
{
    partial class Form1 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox LOGIN;
        private System.Windows.Forms.TextBox password_box;
        private System.Windows.Forms.TextBox login_box;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Prihlaseni_label;
        private System.Windows.Forms.Button Ulozit_button;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label HW_label;
        private System.Windows.Forms.Label FW_label;
        private System.Windows.Forms.Label Stav_label;
        private System.Windows.Forms.Button Nacist_button;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ToolStripStatusLabel Status;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.TextBox TextBox_IP;
        private System.Windows.Forms.GroupBox LAN_box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button VOLUME_DOWN;
        private System.Windows.Forms.Button VOLUME_UP;
        private System.Windows.Forms.Button NEXT;
        private System.Windows.Forms.Button PREVIOUS;
        private System.Windows.Forms.Button STOP;
        private System.Windows.Forms.Button PLAY;
        private System.Windows.Forms.Button Mute;
        private System.Windows.Forms.Timer video_timer;
        private System.Windows.Forms.TabControl Nastaveni_tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox LoginUser;
        private System.Windows.Forms.TextBox password_conf_set_textbox;
        private System.Windows.Forms.Label PotvrzeniLabel2;
        private System.Windows.Forms.TextBox password_set_textbox;
        private System.Windows.Forms.TextBox login_set_textbox;
        private System.Windows.Forms.Label UserPasswordLabbel;
        private System.Windows.Forms.Label UserLabel;
        private System.Windows.Forms.GroupBox LANParamaetryLabel2;
        private System.Windows.Forms.TextBox gate_set_textbox;
        private System.Windows.Forms.Label BranaLabel;
        private System.Windows.Forms.TextBox mask_set_textbox;
        private System.Windows.Forms.TextBox IP_set_textbox;
        private System.Windows.Forms.Label MaskaLabel;
        private System.Windows.Forms.Label IPLabel2;
        private System.Windows.Forms.GroupBox LoginAdmin;
        private System.Windows.Forms.TextBox password_adm_conf_set_textbox;
        private System.Windows.Forms.Label PotvrzeniLabel;
        private System.Windows.Forms.TextBox password_adm_set_textbox;
        private System.Windows.Forms.TextBox login_adm_set_textbox;
        private System.Windows.Forms.Label AdminPassLabel;
        private System.Windows.Forms.Label AdministratorLabel;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox StationPortBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox StationFileBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button TL3;
        private System.Windows.Forms.Button TL2;
        private System.Windows.Forms.Button TL1;
        private System.Windows.Forms.TextBox StationUrlBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox StationNameBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label StationsCountLabel;
        private System.Windows.Forms.ListBox StationList;
        private System.Windows.Forms.Button DOWN;
        private System.Windows.Forms.Button UP;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox SNTP_IP_box;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox pasmo;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button aktualizace_button;
        private System.Windows.Forms.Label Informace;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button soubor_button;
        private System.Windows.Forms.TextBox cesta_box;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox slim_server_active;
        private System.Windows.Forms.TextBox ip_server_box;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label CRC_label;
        private System.Windows.Forms.Label pocet_label;
        private System.Windows.Forms.Label velikost_label;
        private System.Windows.Forms.CheckBox silent_check;
        private System.Windows.Forms.Label fwstav_label;
        private System.Windows.Forms.Label CRC_label_calc;
        private System.Windows.Forms.CheckBox autocheck;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox autoURLbox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button URLcheck;
        private System.Windows.Forms.CheckBox letnicas;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button vyhledat;
        private System.Windows.Forms.Timer BroadcastTimer;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox zone_name_box;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox camera_active;
        private System.Windows.Forms.CheckBox intercom_active;
        private System.Windows.Forms.TextBox HELIOS_IP_box;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton StaticIPButton;
        private System.Windows.Forms.RadioButton DHCP_button;
        private System.Windows.Forms.Button export;
        private System.Windows.Forms.Button import;
        private System.Windows.Forms.ComboBox LanguageBox;
    }
}
