/*
 * Lets the user choose when the background checker runs, and stores the choice under the Interval
 * and IntervalTime keys of BlueStarter's shared settings. The three radio buttons map to the pairs
 * (OnWakeUp, 0), (Timer, n minutes) and (Timer, 0), and the last pair means checking is switched
 * off. Each radio change writes its pair into the in-memory store at once. The Save menu writes
 * the pair again, persists the store and closes the form, and BlueStarter's Exit_Click later reads
 * the pair to schedule the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using OpenNETCF.Win32;


namespace BlueStarter
{
    public class IntervalConfig : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.OnWakeUpInterval = new System.Windows.Forms.RadioButton();
            this.TimingInterval = new System.Windows.Forms.RadioButton();
            this.IntervalTime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.TimingRemark = new System.Windows.Forms.Label();
            this.Disable = new System.Windows.Forms.RadioButton();

            this.SuspendLayout();

            //
            // mainMenu1
            //
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.menuItem1.Text = "Save";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);

            //
            // OnWakeUpInterval
            //
            this.OnWakeUpInterval.Checked = true;
            this.OnWakeUpInterval.Location = new System.Drawing.Point(3, 36);
            this.OnWakeUpInterval.Name = "OnWakeUpInterval";
            this.OnWakeUpInterval.Size = new System.Drawing.Size(234, 20);
            this.OnWakeUpInterval.TabIndex = 0;
            this.OnWakeUpInterval.Text = "On power button pressed (wake up)";
            this.OnWakeUpInterval.CheckedChanged += new System.EventHandler(this.OnWakeUpInterval_CheckedChanged);
            // 
            // TimingInterval
            // 
            this.TimingInterval.Location = new System.Drawing.Point(3, 82);
            this.TimingInterval.Name = "TimingInterval";
            this.TimingInterval.Size = new System.Drawing.Size(234, 20);
            this.TimingInterval.TabIndex = 1;
            this.TimingInterval.TabStop = false;
            this.TimingInterval.Text = "Timed interval checking";
            this.TimingInterval.CheckedChanged += new System.EventHandler(this.TimingInterval_CheckedChanged);
            // 
            // IntervalTime
            // 
            this.IntervalTime.Location = new System.Drawing.Point(30, 108);
            this.IntervalTime.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.IntervalTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IntervalTime.Name = "IntervalTime";
            this.IntervalTime.Size = new System.Drawing.Size(69, 22);
            this.IntervalTime.TabIndex = 2;
            this.IntervalTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(105, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "minutes";
            //
            // TimingRemark
            //
            this.TimingRemark.Location = new System.Drawing.Point(30, 130);
            this.TimingRemark.Name = "TimingRemark";
            this.TimingRemark.Size = new System.Drawing.Size(196, 33);
            this.TimingRemark.Text = "warning: fast interval will drain your battery!";
            //
            // Disable
            //
            this.Disable.Location = new System.Drawing.Point(3, 176);
            this.Disable.Name = "Disable";
            this.Disable.Size = new System.Drawing.Size(170, 20);
            this.Disable.TabIndex = 3;
            this.Disable.Text = "Checking switched off";
            this.Disable.CheckedChanged += new System.EventHandler(this.Disable_CheckedChanged);
            // 
            // IntervalConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.Disable);
            this.Controls.Add(this.TimingRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IntervalTime);
            this.Controls.Add(this.TimingInterval);
            this.Controls.Add(this.OnWakeUpInterval);
            this.Menu = this.mainMenu1;
            this.Name = "IntervalConfig";
            this.Text = "Search Config";
            this.ResumeLayout(false);

        }

        #endregion
        

        /// <summary> 
        /// Constructor sets the radio buttons and the interval from the stored settings
        /// </summary>
        public IntervalConfig()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The mode is taken from the file, so a choice closed without Save is not shown again
            // with the stored interval of another mode.
            BlueStarter._settings.LoadAll();

            // If either key is missing, the designer default stays in place, with the wake-up
            // option checked.
            try
            {
                // IntervalTime "0" with Timer is the switched-off state. It is tested before plain
                // Timer, because a stored 0 is below the NumericUpDown minimum of 1.
                if (BlueStarter._settings.Settings["IntervalTime"].Equals("0") &&
                    BlueStarter._settings.Settings["Interval"].Equals("Timer"))
                {
                    Disable.Checked = true;
                    TimingInterval.Checked = false;
                    OnWakeUpInterval.Checked = false;
                    IntervalTime.Enabled = false;
                }
                else if (BlueStarter._settings.Settings["Interval"].Equals("Timer"))
                {
                    TimingInterval.Checked = true;
                    OnWakeUpInterval.Checked = false;
                    Disable.Checked = false;
                    IntervalTime.Enabled = true;
                    // Setting TimingInterval.Checked above runs RadioButtonChange, which puts the
                    // control's current value, 1 by default, under IntervalTime. This reload comes
                    // before the read, so the stored interval is the one used.
                    BlueStarter._settings.LoadAll();
                    IntervalTime.Value = Decimal.Parse(BlueStarter._settings.Settings["IntervalTime"]);
                }
                else
                {
                    OnWakeUpInterval.Checked = true;
                    Disable.Checked = false;
                    TimingInterval.Checked = false;
                    IntervalTime.Enabled = false;
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }
        }

        #region Handlers

        /// <summary>
        /// IntervalTime has no change handler, so this call is the only place an edited interval
        /// reaches the store. For example, choosing the timer at 1 and then raising the value to 15
        /// stores "15" only when Save is pressed.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Save interval settings and return to main Form

            RadioButtonChange();
            BlueStarter._settings.SaveAll();
            this.Close();
        }
#endregion

     
        private void OnWakeUpInterval_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonChange();
        }

        private void TimingInterval_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonChange();
        }

        private void Disable_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonChange();
        }

        /// <summary>
        /// CheckedChanged fires for both the button losing its check and the one gaining it.
        /// Because this method reads the current states, either call writes the pair for the button
        /// that is now checked.
        /// </summary>
        private void RadioButtonChange()
        {
            if (TimingInterval.Checked)
            {
                IntervalTime.Enabled = true;
                BlueStarter._settings.AddSetting("Interval", "Timer");
                BlueStarter._settings.AddSetting("IntervalTime", IntervalTime.Value.ToString());
            } 
            else if (OnWakeUpInterval.Checked)
            {
                IntervalTime.Enabled = false;
                BlueStarter._settings.AddSetting("Interval", "OnWakeUp");
                BlueStarter._settings.AddSetting("IntervalTime", "0");
            }
            else  if (Disable.Checked)
            {
                IntervalTime.Enabled = false;
                BlueStarter._settings.AddSetting("Interval", "Timer");
                BlueStarter._settings.AddSetting("IntervalTime", "0");
            }
        }
        #region Windows Form Designer generated code
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.RadioButton OnWakeUpInterval;
        private System.Windows.Forms.RadioButton TimingInterval;
        private System.Windows.Forms.NumericUpDown IntervalTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label TimingRemark;
        private System.Windows.Forms.RadioButton Disable;
        #endregion
    }
}
