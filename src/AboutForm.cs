/*
 * A Windows Forms "about" dialog in which most labels act as hyperlinks. Each link's Click handler
 * passes a fixed web address to Process.Start so the system opens it outside the program, and any
 * exception from that call is discarded, so a failed open shows nothing. The constructor builds
 * every control before filling in the version text, and resizing re-lays out the two anchored
 * panels.
 */
using System;
using System.Windows.Forms;

public class AboutForm : Form
{
	private System.ComponentModel.IContainer components;

	private Button btnClose;

	private Label lblBlogger;

	private Label lblConnect;

	private Label lblReceiving;

	private Label lblSourceforge;

	private Label lblReleases;

	private Label lblImportantText;

	private Label lblImportant;

	private Label lblTitle;

	private PictureBox picIcon;

	private Label lblCopyright;

	private Label lblPlayStore;

	private Label lblTelegramBot;

	private Label lblCutewebManual;

	private Label lblFeatures;

	private Label lblVersion;

	private Label lblThanks;

	private Label lblRegisterCuteweb;

	private Label lblTalktome;

	private Label lblAssistance;

	private Label lblContributionTitle;

	private Panel pnlContribution;

	private Label lblHowItWorks;

	private Panel pnlWelcome;

	private Label lblInfo;

	/// <summary>
	/// Opened by lblFeatures_Click, and bloggerUrl by lblBlogger_Click; the other link handlers
	/// embed their addresses inline.
	/// </summary>
	private string featuresUrl = "http://cuteweb-home.example/cuteweb/";

    private string bloggerUrl = "http://cuteweb-home.example";


    /// <summary>
    /// InitializeComponent must run first because lblVersion is null until it is created there. The
    /// designer text is then replaced, so passing "5.0" shows "Version:5.0", with no space.
    /// </summary>
    public AboutForm(string version)
	{
		InitializeComponent();
		lblVersion.Text = "Version:" + version;


    }

	private void lblFeatures_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start(featuresUrl);
		}
		catch (Exception)
		{
		}
	}

	private void lblBlogger_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start(bloggerUrl);
		}
		catch (Exception)
		{
		}
	}

	private void lblRegisterCuteweb_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://cuteweb-blog.example/2023/09/activate-and-register-cuteweb.html");
		}
		catch (Exception)
		{
		}
	}

	private void lblCutewebManual_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://cuteweb-blog.example/2023/06/introducing-cuteweb-smart-data-collector.html");
		}
		catch (Exception)
		{
		}
	}

	private void lblPlayStore_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://play.google.com/store/apps/details?id=example.app.cuteweb");
		}
		catch (Exception)
		{
		}
	}

	private void lblAssistance_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://cuteweb-blog.example/2023/09/telegram-bot.html");
		}
		catch (Exception)
		{
		}
	}

	private void lblTelegramBot_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://chat.example/cuteweb-support");
		}
		catch (Exception)
		{
		}
	}

	private void lblHowItWorks_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://cuteweb-blog.example/2023/09/welcome-to-the-cuteweb-user-manual-your.html");
		}
		catch (Exception)
		{
		}
	}

	private void lblThanks_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://www.libhunt.com/r/cuteweb");
		}
		catch (Exception)
		{
		}
	}

	private void lblSourceforge_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://sourceforge.net/projects/cuteweb/");
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// The empty catch matches the link handlers, so the click never surfaces an exception.
	/// </summary>
	private void btnClose_Click(object sender, EventArgs e)
	{
		try
		{
			Close();
		}
		catch (Exception)
		{
		}
	}

	private void lblTalktome_Click(object sender, EventArgs e)
	{
		try
		{
			System.Diagnostics.Process.Start("https://profiles.example/profile/sample-user");
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Both panels are anchored Top, Left and Right, so they stretch with the form's width.
	/// PerformLayout makes their child labels lay out again at the new size.
	/// </summary>
	private void AboutForm_Resize(object sender, EventArgs e)
	{
		pnlWelcome.PerformLayout();
		pnlContribution.PerformLayout();
	}

	/// <summary>
	/// components is only disposed on an explicit Dispose. base.Dispose releases the controls added
	/// to Controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout is suspended on both panels and the form while properties are set, then resumed with
	/// a layout pass. The resource keys "label7.Text" and "$this.Icon" are looked up in the form's
	/// resources, so those keys must stay as they are.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		this.btnClose = new System.Windows.Forms.Button();
		this.lblBlogger = new System.Windows.Forms.Label();
		this.lblConnect = new System.Windows.Forms.Label();
		this.lblReceiving = new System.Windows.Forms.Label();
		this.lblSourceforge = new System.Windows.Forms.Label();
		this.lblReleases = new System.Windows.Forms.Label();
		this.lblImportantText = new System.Windows.Forms.Label();
		this.lblImportant = new System.Windows.Forms.Label();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblCopyright = new System.Windows.Forms.Label();
		this.lblPlayStore = new System.Windows.Forms.Label();
		this.lblTelegramBot = new System.Windows.Forms.Label();
		this.lblCutewebManual = new System.Windows.Forms.Label();
		this.lblFeatures = new System.Windows.Forms.Label();
		this.lblVersion = new System.Windows.Forms.Label();
		this.lblThanks = new System.Windows.Forms.Label();
		this.lblRegisterCuteweb = new System.Windows.Forms.Label();
		this.lblAssistance = new System.Windows.Forms.Label();
		this.lblContributionTitle = new System.Windows.Forms.Label();
		this.pnlContribution = new System.Windows.Forms.Panel();
		this.lblHowItWorks = new System.Windows.Forms.Label();
		this.pnlWelcome = new System.Windows.Forms.Panel();
		this.lblInfo = new System.Windows.Forms.Label();
		this.lblTalktome = new System.Windows.Forms.Label();
		this.picIcon = new System.Windows.Forms.PictureBox();
		this.pnlContribution.SuspendLayout();
		this.pnlWelcome.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
		this.SuspendLayout();
		this.btnClose.BackgroundImage = RentaLia.Properties.Resources.buttons;
		this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnClose.Location = new System.Drawing.Point(471, 392);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(124, 31);
		this.btnClose.TabIndex = 14;
		this.btnClose.Text = "Close";
		this.btnClose.UseVisualStyleBackColor = true;
		this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		this.lblBlogger.AutoSize = true;
		this.lblBlogger.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblBlogger.ForeColor = System.Drawing.Color.Blue;
		this.lblBlogger.Location = new System.Drawing.Point(19, 67);
		this.lblBlogger.Name = "lblBlogger";
		this.lblBlogger.Size = new System.Drawing.Size(168, 13);
		this.lblBlogger.TabIndex = 7;
		this.lblBlogger.Text = "Introducing Cuteweb in Blogger";
		this.lblBlogger.Click += new System.EventHandler(this.lblBlogger_Click);
		this.lblConnect.AutoSize = true;
		this.lblConnect.Location = new System.Drawing.Point(64, 97);
		this.lblConnect.Name = "label56";
		this.lblConnect.Size = new System.Drawing.Size(106, 17);
		this.lblConnect.TabIndex = 9;
		this.lblConnect.Text = "Connect and follow";
		this.lblReceiving.AutoSize = true;
		this.lblReceiving.Location = new System.Drawing.Point(112, 59);
		this.lblReceiving.Name = "label53";
		this.lblReceiving.Size = new System.Drawing.Size(58, 17);
		this.lblReceiving.TabIndex = 8;
		this.lblReceiving.Text = "recieving";
		this.lblSourceforge.AutoSize = true;
		this.lblSourceforge.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblSourceforge.ForeColor = System.Drawing.Color.Blue;
		this.lblSourceforge.Location = new System.Drawing.Point(171, 97);
		this.lblSourceforge.Name = "lblSourceforge";
		this.lblSourceforge.Size = new System.Drawing.Size(153, 17);
		this.lblSourceforge.TabIndex = 7;
		this.lblSourceforge.Text = "Cuteweb at Sourceforge";
		this.lblSourceforge.Click += new System.EventHandler(this.lblSourceforge_Click);
		this.lblReleases.AutoSize = true;
		this.lblReleases.ForeColor = System.Drawing.Color.Blue;
		this.lblReleases.Location = new System.Drawing.Point(171, 59);
		this.lblReleases.Name = "label49";
		this.lblReleases.Size = new System.Drawing.Size(158, 17);
		this.lblReleases.TabIndex = 6;
		this.lblReleases.Text = "releases of Cuteweb desktop";
		this.lblImportantText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)(0));
		this.lblImportantText.Location = new System.Drawing.Point(59, 121);
		this.lblImportantText.Name = "label7";
		this.lblImportantText.Size = new System.Drawing.Size(525, 55);
		this.lblImportantText.TabIndex = 5;
		this.lblImportantText.Text = resources.GetString("label7.Text");
		this.lblImportant.AutoSize = true;
		this.lblImportant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
		this.lblImportant.ForeColor = System.Drawing.Color.Blue;
		this.lblImportant.Location = new System.Drawing.Point(7, 123);
		this.lblImportant.Name = "label1";
		this.lblImportant.Size = new System.Drawing.Size(46, 13);
		this.lblImportant.TabIndex = 4;
		this.lblImportant.Text = "IMPORTANT";
		this.lblTitle.AutoSize = true;
		this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
		this.lblTitle.Location = new System.Drawing.Point(159, 6);
		this.lblTitle.Name = "label32";
		this.lblTitle.Size = new System.Drawing.Size(154, 26);
		this.lblTitle.TabIndex = 0;
		this.lblTitle.Text = "About Cuteweb";
		this.lblCopyright.AutoSize = true;
		this.lblCopyright.ForeColor = System.Drawing.Color.Navy;
		this.lblCopyright.Location = new System.Drawing.Point(97, 187);
		this.lblCopyright.Name = "label22";
		this.lblCopyright.Size = new System.Drawing.Size(419, 17);
		this.lblCopyright.TabIndex = 3;
		this.lblCopyright.Text = "SmartExtractor and CuteScript drived from Cuteweb. Cuteweb 2022 (C) Example crew\r" +
    "\n";
		this.lblPlayStore.AutoSize = true;
		this.lblPlayStore.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblPlayStore.ForeColor = System.Drawing.Color.Blue;
		this.lblPlayStore.Location = new System.Drawing.Point(258, 42);
		this.lblPlayStore.Name = "label4";
		this.lblPlayStore.Size = new System.Drawing.Size(206, 13);
		this.lblPlayStore.TabIndex = 12;
		this.lblPlayStore.Text = "Cuteweb Android App in Playstore";
		this.lblPlayStore.Click += new System.EventHandler(this.lblPlayStore_Click);
		this.lblTelegramBot.AutoSize = true;
		this.lblTelegramBot.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblTelegramBot.ForeColor = System.Drawing.Color.Blue;
		this.lblTelegramBot.Location = new System.Drawing.Point(258, 67);
		this.lblTelegramBot.Name = "lblTelegramBot";
		this.lblTelegramBot.Size = new System.Drawing.Size(153, 13);
		this.lblTelegramBot.TabIndex = 11;
		this.lblTelegramBot.Text = "Cuteweb Telegram Auto-Bot";
		this.lblTelegramBot.Click += new System.EventHandler(this.lblTelegramBot_Click);
		this.lblCutewebManual.AutoSize = true;
		this.lblCutewebManual.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblCutewebManual.ForeColor = System.Drawing.Color.Blue;
		this.lblCutewebManual.Location = new System.Drawing.Point(19, 92);
		this.lblCutewebManual.Name = "lblCutewebManual";
		this.lblCutewebManual.Size = new System.Drawing.Size(171, 13);
		this.lblCutewebManual.TabIndex = 10;
		this.lblCutewebManual.Text = "Cuteweb user manual with courses";
		this.lblCutewebManual.Click += new System.EventHandler(this.lblCutewebManual_Click);
		this.lblFeatures.AutoSize = true;
		this.lblFeatures.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblFeatures.ForeColor = System.Drawing.Color.Blue;
		this.lblFeatures.Location = new System.Drawing.Point(19, 42);
		this.lblFeatures.Name = "lblFeatures";
		this.lblFeatures.Size = new System.Drawing.Size(143, 13);
		this.lblFeatures.TabIndex = 8;
		this.lblFeatures.Text = "Explore latest getting started";
		this.lblFeatures.Click += new System.EventHandler(this.lblFeatures_Click);
		this.lblVersion.AutoSize = true;
		this.lblVersion.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblVersion.ForeColor = System.Drawing.Color.DodgerBlue;
		this.lblVersion.Location = new System.Drawing.Point(198, 32);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(87, 17);
		this.lblVersion.TabIndex = 2;
		this.lblVersion.Text = "Version : 4.1.2";
		this.lblThanks.AutoSize = true;
		this.lblThanks.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblThanks.ForeColor = System.Drawing.Color.Blue;
		this.lblThanks.Location = new System.Drawing.Point(104, 143);
		this.lblThanks.Name = "label78";
		this.lblThanks.Size = new System.Drawing.Size(297, 13);
		this.lblThanks.TabIndex = 16;
		this.lblThanks.Text = "Special thanks to a great developer Sam Sample and HTML Agility";
		this.lblThanks.Click += new System.EventHandler(this.lblThanks_Click);
		this.lblRegisterCuteweb.AutoSize = true;
		this.lblRegisterCuteweb.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblRegisterCuteweb.ForeColor = System.Drawing.Color.Blue;
		this.lblRegisterCuteweb.Location = new System.Drawing.Point(258, 92);
		this.lblRegisterCuteweb.Name = "lblRegisterCuteweb";
		this.lblRegisterCuteweb.Size = new System.Drawing.Size(130, 13);
		this.lblRegisterCuteweb.TabIndex = 15;
		this.lblRegisterCuteweb.Text = "Register and get license";
		this.lblRegisterCuteweb.Click += new System.EventHandler(this.lblRegisterCuteweb_Click);
		this.lblAssistance.AutoSize = true;
		this.lblAssistance.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblAssistance.ForeColor = System.Drawing.Color.Blue;
		this.lblAssistance.Location = new System.Drawing.Point(258, 117);
		this.lblAssistance.Name = "label646";
		this.lblAssistance.Size = new System.Drawing.Size(185, 13);
		this.lblAssistance.TabIndex = 14;
		this.lblAssistance.Text = "For assistance, read Cuteweb blog";
		this.lblAssistance.Click += new System.EventHandler(this.lblAssistance_Click);
		this.lblContributionTitle.AutoSize = true;
		this.lblContributionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblContributionTitle.Location = new System.Drawing.Point(114, 8);
		this.lblContributionTitle.Name = "label328";
		this.lblContributionTitle.Size = new System.Drawing.Size(233, 26);
		this.lblContributionTitle.TabIndex = 0;
		this.lblContributionTitle.Text = "Thanks for Contribution";
		this.pnlContribution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
		this.pnlContribution.BackColor = System.Drawing.Color.White;
		this.pnlContribution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnlContribution.Controls.Add(this.lblThanks);
		this.pnlContribution.Controls.Add(this.lblRegisterCuteweb);
		this.pnlContribution.Controls.Add(this.lblAssistance);
		this.pnlContribution.Controls.Add(this.lblHowItWorks);
		this.pnlContribution.Controls.Add(this.lblPlayStore);
		this.pnlContribution.Controls.Add(this.lblTelegramBot);
		this.pnlContribution.Controls.Add(this.lblCutewebManual);
		this.pnlContribution.Controls.Add(this.lblFeatures);
		this.pnlContribution.Controls.Add(this.lblBlogger);
		this.pnlContribution.Controls.Add(this.lblContributionTitle);
		this.pnlContribution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.pnlContribution.Location = new System.Drawing.Point(2, 216);
		this.pnlContribution.Name = "panel6";
		this.pnlContribution.Size = new System.Drawing.Size(596, 173);
		this.pnlContribution.TabIndex = 13;
		this.lblHowItWorks.AutoSize = true;
		this.lblHowItWorks.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblHowItWorks.ForeColor = System.Drawing.Color.Blue;
		this.lblHowItWorks.Location = new System.Drawing.Point(19, 117);
		this.lblHowItWorks.Name = "lblFeatures";
		this.lblHowItWorks.Size = new System.Drawing.Size(206, 13);
		this.lblHowItWorks.TabIndex = 13;
		this.lblHowItWorks.Text = "How Cuteweb Smart Extractor works ?";
		this.lblHowItWorks.Click += new System.EventHandler(this.lblHowItWorks_Click);
		this.pnlWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
		this.pnlWelcome.BackColor = System.Drawing.Color.Transparent;
		this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnlWelcome.Controls.Add(this.lblInfo);
		this.pnlWelcome.Controls.Add(this.lblTalktome);
		this.pnlWelcome.Controls.Add(this.lblConnect);
		this.pnlWelcome.Controls.Add(this.lblCopyright);
		this.pnlWelcome.Controls.Add(this.lblReceiving);
		this.pnlWelcome.Controls.Add(this.lblSourceforge);
		this.pnlWelcome.Controls.Add(this.lblReleases);
		this.pnlWelcome.Controls.Add(this.lblImportantText);
		this.pnlWelcome.Controls.Add(this.lblImportant);
		this.pnlWelcome.Controls.Add(this.lblTitle);
		this.pnlWelcome.Controls.Add(this.picIcon);
		this.pnlWelcome.Controls.Add(this.lblVersion);
		this.pnlWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.pnlWelcome.Location = new System.Drawing.Point(2, 0);
		this.pnlWelcome.Name = "PnlWelcome";
		this.pnlWelcome.Size = new System.Drawing.Size(596, 210);
		this.pnlWelcome.TabIndex = 12;
		this.lblInfo.AutoSize = true;
		this.lblInfo.Location = new System.Drawing.Point(75, 78);
		this.lblInfo.Name = "lbl4";
		this.lblInfo.Size = new System.Drawing.Size(95, 17);
		this.lblInfo.TabIndex = 11;
		this.lblInfo.Text = "For Info and";
		this.lblTalktome.AutoSize = true;
		this.lblTalktome.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblTalktome.ForeColor = System.Drawing.Color.Blue;
		this.lblTalktome.Location = new System.Drawing.Point(171, 78);
		this.lblTalktome.Name = "lblTalktome";
		this.lblTalktome.Size = new System.Drawing.Size(334, 17);
		this.lblTalktome.TabIndex = 10;
		this.lblTalktome.Text = "Sam Sample. You can sent email to sample.user@mail.example";
		this.lblTalktome.Click += new System.EventHandler(this.lblTalktome_Click);
		this.picIcon.Image = RentaLia.Properties.Resources.icon;
		this.picIcon.Location = new System.Drawing.Point(131, 4);
		this.picIcon.Name = "pictureBox2";
		this.picIcon.Size = new System.Drawing.Size(29, 31);
		this.picIcon.TabIndex = 1;
		this.picIcon.TabStop = false;
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
		this.ClientSize = new System.Drawing.Size(599, 424);
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.pnlContribution);
		this.Controls.Add(this.pnlWelcome);
		this.Font = new System.Drawing.Font("Open Sans", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "UserGuide";
		this.Text = "Welcome to Cuteweb";
		this.Resize += new System.EventHandler(this.AboutForm_Resize);
		this.pnlContribution.ResumeLayout(false);
		this.pnlContribution.PerformLayout();
		this.pnlWelcome.ResumeLayout(false);
		this.pnlWelcome.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
		this.ResumeLayout(false);
	}
}
