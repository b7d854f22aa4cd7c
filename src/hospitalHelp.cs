/*
 * Builds a tabbed help window for the application and turns its text into working shortcuts. The
 * designer method lays out group boxes of placeholder labels, one set per topic tab.
 * hospitalHelp_Load then writes the real instructions into those labels and creates a LinkLabel
 * beside many of them. It reads two registry flags: one chooses pharmacy or store wording, and the
 * other decides whether the hospital-only tabs stay. It also fills an errors-and-solutions grid
 * from a stored procedure. One SqlCommand, cmdR, is prepared in Load and reused by lnk_Click,
 * which runs a per-link permission check before opening a target form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace School
{
	/// <summary>
	/// A Form that holds one TabControl with eleven designer tab pages. Each page carries a group
	/// box of labels whose texts are only placeholders until Load runs. Load removes nine of the
	/// pages when the hospital flag reads "0".
	/// </summary>
	public class hospitalHelp : System.Windows.Forms.Form
	{
        /// <summary>
        /// The SqlCommand shared by Load and lnk_Click. Load replaces the instance created here and
        /// sets its Connection and CommandType. Each later use rewrites CommandText and clears
        /// Parameters before executing, so no parameter from a prior call reaches the next
        /// procedure.
        /// </summary>
        System.Data.SqlClient.SqlCommand cmdR = new System.Data.SqlClient.SqlCommand();
        /// <summary>
        /// Holds the most recent close button that g1_CellClick places inside lblMainHelp. Clicking
        /// it runs close, which hides the detail labels again.
        /// </summary>
        private System.Windows.Forms.Button ok;
        /// <summary>
        /// The LinkLabel fields are filled at runtime in hospitalHelp_Load, not in the designer
        /// method, so they are null until Load has run. lnk_Click identifies a link by comparing
        /// the sender reference with these fields. Each field must therefore still point at the
        /// object that subscribed to Click when the click happens.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkNewEmployee;
        private System.Windows.Forms.LinkLabel lnkConsultation;
        private System.Windows.Forms.LinkLabel lnkAccount;
        private System.Windows.Forms.LinkLabel lnkPermission;
        private System.Windows.Forms.LinkLabel lnkDuty;
        private System.Windows.Forms.LinkLabel lnkRegistration;
        private System.Windows.Forms.LinkLabel lnkNewComplaint;
        private System.Windows.Forms.LinkLabel lnkComplaintInDept;
        private System.Windows.Forms.LinkLabel lnkDoctorCosltn;
        private System.Windows.Forms.LinkLabel lnkClinicalFindings;
        private System.Windows.Forms.LinkLabel lnkPatientHistory;
        private System.Windows.Forms.LinkLabel lnkDiagnosis;
        private System.Windows.Forms.LinkLabel lnkFindingsInDept;
        private System.Windows.Forms.LinkLabel lnkHistoryInDept;
        private System.Windows.Forms.LinkLabel lnkDiagnosisInDept;
        private System.Windows.Forms.LinkLabel lnkServiceName;
        private System.Windows.Forms.LinkLabel lnkSubService;
        private System.Windows.Forms.LinkLabel lnkSubServiceInDept;
        private System.Windows.Forms.LinkLabel lnkSurgeryType;
        private System.Windows.Forms.LinkLabel lnkSurgeryTypeInDept;
        private System.Windows.Forms.LinkLabel lnkSurgeryNote;
        private System.Windows.Forms.LinkLabel lnkSurgeryNoteInDept;
        private System.Windows.Forms.LinkLabel lnkAnaesthesiaNote;
        private System.Windows.Forms.LinkLabel lnkAnaesthesiaNoteInDept;
        private System.Windows.Forms.LinkLabel lnkTestNames;
        private System.Windows.Forms.LinkLabel lnkTestGroup;
        private System.Windows.Forms.LinkLabel lnkPrescription;
        private System.Windows.Forms.LinkLabel lnkGroupNames;
        private System.Windows.Forms.LinkLabel lnkCategories;
        private System.Windows.Forms.LinkLabel lnkProductNames;
        private System.Windows.Forms.LinkLabel lnkNewRoom;
        private System.Windows.Forms.LinkLabel lnkAllotment;
        private System.Windows.Forms.LinkLabel lnkPayment;
        private System.Windows.Forms.LinkLabel lnkDischarge;
        private System.Windows.Forms.LinkLabel lnkHistory;
        private System.Windows.Forms.LinkLabel lnkLabRepot;
        private System.Windows.Forms.LinkLabel lnkServiceRepot;
        private System.Windows.Forms.LinkLabel lnkNewRegistration;
        private System.Windows.Forms.LinkLabel lnkUserConsultation;
        private System.Windows.Forms.LinkLabel lnkPharmacy;
        private System.Windows.Forms.LinkLabel lnkLaboratory;
        private System.Windows.Forms.LinkLabel lnkXrayLab;
        private System.Windows.Forms.LinkLabel lnkSurgeryPage;
        private System.Windows.Forms.LinkLabel lnkAdmit;
        private System.Windows.Forms.LinkLabel lnkPayment2;
        private System.Windows.Forms.LinkLabel lnkCourseHospital;
        private System.Windows.Forms.LinkLabel lnkLabReport;
        private System.Windows.Forms.LinkLabel lnkTestReport;
        private System.Windows.Forms.LinkLabel lnkSurgeryReport;
        private System.Windows.Forms.LinkLabel lnkConsultRep;
        private System.Windows.Forms.LinkLabel lnkPres;
        private System.Windows.Forms.LinkLabel lnkInsuranceDtl;
        private System.Windows.Forms.LinkLabel lnkInsuranceRate;
        private System.Windows.Forms.LinkLabel lnkInsuranceCov;
        private System.Windows.Forms.LinkLabel lnkInsuranceUtilize;
        private System.Windows.Forms.LinkLabel lnkMasters;
        private System.Windows.Forms.LinkLabel lnkHospital;
        private System.Windows.Forms.LinkLabel lnkBill;
        private System.Windows.Forms.LinkLabel lnkPrescription1;
        /// <summary>
        /// Nothing in the shown code assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gpb1;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblHelp2;
        private System.Windows.Forms.Label lblHelp3;
        private System.Windows.Forms.Label lblHelp4;
        private System.Windows.Forms.Label lblHelp5;
        private System.Windows.Forms.Label lblHelp6;
        private System.Windows.Forms.Label lblhelp4sub;
        private System.Windows.Forms.Label lblhelp3sub;
        private System.Windows.Forms.Label lblhelp2sub;
        private System.Windows.Forms.Label lblHelpSub;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPatient1;
        private System.Windows.Forms.Label lblPatient1sub;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gpb2;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Label lblHelpC;
        private System.Windows.Forms.Label lblHelpC1;
        private System.Windows.Forms.Label lblHelpC2;
        private System.Windows.Forms.Label lblHelp1;
        private System.Windows.Forms.Label lbl7Sub1;
        private System.Windows.Forms.Label lblLogOn;
        private System.Windows.Forms.Label lbl7Sub2;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblNoteSub;
        private System.Windows.Forms.Label lblServiceRequest;
        private System.Windows.Forms.Label lblReqSub1;
        private System.Windows.Forms.Label lblReqSub2;
        private System.Windows.Forms.Label lblReqSub3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox gpb3;
        private System.Windows.Forms.Label lblAnaesthesiaSub2;
        private System.Windows.Forms.Label lblAnaesthesiaSub1;
        private System.Windows.Forms.Label lblAnaesthesia;
        private System.Windows.Forms.Label lblNoteSub2;
        private System.Windows.Forms.Label lblNoteSub1;
        private System.Windows.Forms.Label lblSurgeryNote;
        private System.Windows.Forms.Label lblSurgerySub2;
        private System.Windows.Forms.Label lblSurgerySub1;
        private System.Windows.Forms.Label lblSurgeryNames;
        private System.Windows.Forms.Button btnClose3;
        private System.Windows.Forms.Label lblLab;
        private System.Windows.Forms.Label lblLab2;
        private System.Windows.Forms.Label lblLab1;
        private System.Windows.Forms.Label lblPrnSub1;
        private System.Windows.Forms.Label lblPrescription;
        private System.Windows.Forms.Label lblPrnLink;
        private System.Windows.Forms.Label lblPrnSub2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gpb4;
        private System.Windows.Forms.Label lblPharma2;
        private System.Windows.Forms.Label lblPharma1;
        private System.Windows.Forms.Label lblPharmacy;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblPharma3;
        private System.Windows.Forms.Label lblPharmaSub1;
        private System.Windows.Forms.Label lblPharmaSub2;
        private System.Windows.Forms.Label lblPharmaSub3;
        private System.Windows.Forms.Label lblAdmit;
        private System.Windows.Forms.Label lblAdmitSub1;
        private System.Windows.Forms.Label lblAdmitSub2;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox gpb5;
        /// <summary>
        /// This grid is bound in Load to the first table returned by the errors-and-solutions
        /// procedure. g1_CellClick reads its columns 1, 2 and 3 by position, so the column order
        /// returned by that procedure matters.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label lblSolution;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblMainHelp;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox gpb6;
        private System.Windows.Forms.Label lblPaymentSub;
        private System.Windows.Forms.Label lblPayment;
        private System.Windows.Forms.Label lblDischargeSub;
        private System.Windows.Forms.Label lblDischarge;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox gpb7;
        private System.Windows.Forms.Label lblHistorySub;
        private System.Windows.Forms.Label lblPatientHistory;
        private System.Windows.Forms.Label lblLabSub;
        private System.Windows.Forms.Label lblLabRepot;
        private System.Windows.Forms.Label lblServiceRepot;
        private System.Windows.Forms.Label lblServiceSub;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label lblPaymentSub2;
        private System.Windows.Forms.Label lblPaymentSub1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox gpbTraining1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblUserTraining1;
        private System.Windows.Forms.Label lblUserTraining2;
        private System.Windows.Forms.Label lblUserTraining3;
        private System.Windows.Forms.Label lblUserTraining4;
        private System.Windows.Forms.Label lblUserTraining5;
        private System.Windows.Forms.Label lblUserTraining6;
        private System.Windows.Forms.Label lblUserTraining7;
        private System.Windows.Forms.Label lblUserTraining8;
        private System.Windows.Forms.Label lblUserTraining10;
        private System.Windows.Forms.Label lblUserTraining9;
        private System.Windows.Forms.Label lblUserTraining12;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox gpbTraining2;
        private System.Windows.Forms.Label lblUserTrn1;
        private System.Windows.Forms.Label lblUserTrn3;
        private System.Windows.Forms.Label lblUserTrn2;
        private System.Windows.Forms.Label lblUserTrn4;
        private System.Windows.Forms.Label lblUserTrn7;
        private System.Windows.Forms.Label lblUserTrn6;
        private System.Windows.Forms.Label lblUserTrn5;
        private System.Windows.Forms.Label lblUserTrn8;
        private System.Windows.Forms.Label lblUserTrn11;
        private System.Windows.Forms.Label lblUserTrn10;
        private System.Windows.Forms.Label lblUserTrn9;
        private System.Windows.Forms.Label lblUserTrn12;
        private System.Windows.Forms.Label lblUserTConsult;
        private System.Windows.Forms.Label lblUsrTLab;
        private System.Windows.Forms.Label lblUserTraining11;
        private System.Windows.Forms.Label lblUserTRad;
        private System.Windows.Forms.Label lblUserTDoc;
        private System.Windows.Forms.Label lblUserTPay;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.GroupBox gpbTraining3;
        private System.Windows.Forms.Label lblUserT1;
        private System.Windows.Forms.Label lblUserT2;
        private System.Windows.Forms.Label lblUserT3;
        private System.Windows.Forms.Label lblUserT4;
        private System.Windows.Forms.Label lblUserT6;
        private System.Windows.Forms.Label lblUserT5;
        private System.Windows.Forms.Label lblUserT7;
        private System.Windows.Forms.Label lblUserT10;
        private System.Windows.Forms.Label lblUserT9;
        private System.Windows.Forms.Label lblUserT8;
        private System.Windows.Forms.Label lblUserT12;
        private System.Windows.Forms.Label lblUserT11;
        private System.Windows.Forms.Label lblUserT13;
        private System.Windows.Forms.Label lblUserT14;
        private System.Windows.Forms.Label lblTConsult2;
        private System.Windows.Forms.Label lblTConsult1;
        private System.Windows.Forms.Label lblTConsult;
        private System.Windows.Forms.Label lblTPres;
        private System.Windows.Forms.Label lblTPres2;
        private System.Windows.Forms.Label lblTPres1;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.GroupBox gpbInsurance;
        private System.Windows.Forms.Label lblInsurance1;
        private System.Windows.Forms.Label lblInsurance2;
        private System.Windows.Forms.Label lblInsurance3;
        private System.Windows.Forms.Label lblInsurance6;
        private System.Windows.Forms.Label lblInsurance5;
        private System.Windows.Forms.Label lblInsurance4;
        private System.Windows.Forms.Label lblInsurance7;
        private System.Windows.Forms.Label lblInsurance8;
        private System.Windows.Forms.Label lblInsuranceRate;
        private System.Windows.Forms.Label lblInsuranceRate1;
        private System.Windows.Forms.Label lblInsurance10;
        private System.Windows.Forms.Label lblInsurance9;
        private System.Windows.Forms.Label lblInsurance12;
        private System.Windows.Forms.Label lblInsurance13;
        private System.Windows.Forms.Label lblInsurance14;
        private System.Windows.Forms.Label lblUserTrnAdmit3;
        private System.Windows.Forms.Label lblUserTrnAdmit2;
        private System.Windows.Forms.Label lblUserTrnAdmit1;
        private System.Windows.Forms.Label lblUserTrnAdmit;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.GroupBox gpbTraining;
        private System.Windows.Forms.Label lblUserTraining;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.Label lblU2;
        private System.Windows.Forms.Label lblU3;
        private System.Windows.Forms.Label lblU4;
        private System.Windows.Forms.Label lblU7;
        private System.Windows.Forms.Label lblU6;
        private System.Windows.Forms.Label lblU5;
        private System.Windows.Forms.Label lblU8;
        private System.Windows.Forms.Label lblU9;
        private System.Windows.Forms.Label lblU10;
        private System.Windows.Forms.Label lblU11;
        private System.Windows.Forms.Label lblUserTraining20;
        private System.Windows.Forms.Label lblUserTraining21;
        private System.Windows.Forms.Label lblUserTrnAdmit5;
        private System.Windows.Forms.Label lblUserTrnAdmit4;
        private System.Windows.Forms.Label lblPrescription1;
        private System.Windows.Forms.Label lblPrescription2;
        private System.Windows.Forms.Label lblPrescription3;
        private System.Windows.Forms.Label lblPharmaSub4;
        private System.Windows.Forms.Label lblPharma4;
		/// <summary>
		/// Builds only the designer controls. Label texts stay as placeholders such as "label8",
		/// and no LinkLabel exists, until the Load event runs hospitalHelp_Load.
		/// </summary>
		public hospitalHelp()
		{
			// Must run before anything else touches the controls, because every label, group box
			// and tab page used by Load is created here.
			InitializeComponent();
		}

		/// <summary>
		/// Releases the component container when it exists, then lets the base Form dispose its
		/// child controls. The runtime LinkLabels are children of the group boxes, so they are
		/// disposed with them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null test matters because components is never assigned in the shown code.
			// Calling Dispose on it unguarded would throw.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates every designer control and suspends layout on the containers. It then sets each
		/// control's properties, nests each group box in its tab page and the tab pages in
		/// tabControl1, wires the event handlers including Load, and resumes layout. Controls.Add
		/// order sets the z-order, with the first added drawn on top. In gpb5 that puts lblSolution
		/// and lblError above lblMainHelp, which sits above g1, so the detail panel covers the grid
		/// when it is shown.
		/// </summary>
		private void InitializeComponent()
		{
            this.gpb1 = new System.Windows.Forms.GroupBox();
            this.lbl7Sub2 = new System.Windows.Forms.Label();
            this.lbl7Sub1 = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblHelp1 = new System.Windows.Forms.Label();
            this.lblPatient1sub = new System.Windows.Forms.Label();
            this.lblPatient1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.lblHelpSub = new System.Windows.Forms.Label();
            this.lblhelp4sub = new System.Windows.Forms.Label();
            this.lblhelp3sub = new System.Windows.Forms.Label();
            this.lblhelp2sub = new System.Windows.Forms.Label();
            this.lblHelp6 = new System.Windows.Forms.Label();
            this.lblHelp5 = new System.Windows.Forms.Label();
            this.lblHelp4 = new System.Windows.Forms.Label();
            this.lblHelp3 = new System.Windows.Forms.Label();
            this.lblHelp2 = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gpb2 = new System.Windows.Forms.GroupBox();
            this.lblPrnSub2 = new System.Windows.Forms.Label();
            this.lblPrnLink = new System.Windows.Forms.Label();
            this.lblPrnSub1 = new System.Windows.Forms.Label();
            this.lblPrescription = new System.Windows.Forms.Label();
            this.lblLab2 = new System.Windows.Forms.Label();
            this.lblLab1 = new System.Windows.Forms.Label();
            this.lblLab = new System.Windows.Forms.Label();
            this.lblReqSub3 = new System.Windows.Forms.Label();
            this.lblReqSub2 = new System.Windows.Forms.Label();
            this.lblReqSub1 = new System.Windows.Forms.Label();
            this.lblServiceRequest = new System.Windows.Forms.Label();
            this.lblNoteSub = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblHelpC2 = new System.Windows.Forms.Label();
            this.lblHelpC1 = new System.Windows.Forms.Label();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.lblHelpC = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gpb3 = new System.Windows.Forms.GroupBox();
            this.lblAdmitSub2 = new System.Windows.Forms.Label();
            this.lblAdmitSub1 = new System.Windows.Forms.Label();
            this.lblAdmit = new System.Windows.Forms.Label();
            this.lblAnaesthesiaSub2 = new System.Windows.Forms.Label();
            this.lblAnaesthesiaSub1 = new System.Windows.Forms.Label();
            this.lblAnaesthesia = new System.Windows.Forms.Label();
            this.lblNoteSub2 = new System.Windows.Forms.Label();
            this.lblNoteSub1 = new System.Windows.Forms.Label();
            this.lblSurgeryNote = new System.Windows.Forms.Label();
            this.lblSurgerySub2 = new System.Windows.Forms.Label();
            this.lblSurgerySub1 = new System.Windows.Forms.Label();
            this.lblSurgeryNames = new System.Windows.Forms.Label();
            this.btnClose3 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gpb4 = new System.Windows.Forms.GroupBox();
            this.lblPharmaSub4 = new System.Windows.Forms.Label();
            this.lblPharma4 = new System.Windows.Forms.Label();
            this.lblPharmaSub2 = new System.Windows.Forms.Label();
            this.lblPharmaSub3 = new System.Windows.Forms.Label();
            this.lblPharmaSub1 = new System.Windows.Forms.Label();
            this.lblPharma3 = new System.Windows.Forms.Label();
            this.lblPharma2 = new System.Windows.Forms.Label();
            this.lblPharma1 = new System.Windows.Forms.Label();
            this.lblPharmacy = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.gpb6 = new System.Windows.Forms.GroupBox();
            this.lblPaymentSub2 = new System.Windows.Forms.Label();
            this.lblPaymentSub1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.lblDischargeSub = new System.Windows.Forms.Label();
            this.lblDischarge = new System.Windows.Forms.Label();
            this.lblPaymentSub = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.gpb7 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.lblServiceSub = new System.Windows.Forms.Label();
            this.lblServiceRepot = new System.Windows.Forms.Label();
            this.lblLabSub = new System.Windows.Forms.Label();
            this.lblLabRepot = new System.Windows.Forms.Label();
            this.lblHistorySub = new System.Windows.Forms.Label();
            this.lblPatientHistory = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.gpb5 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.lblSolution = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblMainHelp = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.gpbTraining = new System.Windows.Forms.GroupBox();
            this.lblU11 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.lblU10 = new System.Windows.Forms.Label();
            this.lblU9 = new System.Windows.Forms.Label();
            this.lblU8 = new System.Windows.Forms.Label();
            this.lblU7 = new System.Windows.Forms.Label();
            this.lblU6 = new System.Windows.Forms.Label();
            this.lblU5 = new System.Windows.Forms.Label();
            this.lblU4 = new System.Windows.Forms.Label();
            this.lblU3 = new System.Windows.Forms.Label();
            this.lblU2 = new System.Windows.Forms.Label();
            this.lblU1 = new System.Windows.Forms.Label();
            this.gpbTraining1 = new System.Windows.Forms.GroupBox();
            this.lblPrescription3 = new System.Windows.Forms.Label();
            this.lblPrescription2 = new System.Windows.Forms.Label();
            this.lblPrescription1 = new System.Windows.Forms.Label();
            this.lblUserTraining21 = new System.Windows.Forms.Label();
            this.lblUserTraining20 = new System.Windows.Forms.Label();
            this.lblUserTraining = new System.Windows.Forms.Label();
            this.lblUserTraining11 = new System.Windows.Forms.Label();
            this.lblUsrTLab = new System.Windows.Forms.Label();
            this.lblUserTConsult = new System.Windows.Forms.Label();
            this.lblUserTraining12 = new System.Windows.Forms.Label();
            this.lblUserTraining10 = new System.Windows.Forms.Label();
            this.lblUserTraining9 = new System.Windows.Forms.Label();
            this.lblUserTraining8 = new System.Windows.Forms.Label();
            this.lblUserTraining7 = new System.Windows.Forms.Label();
            this.lblUserTraining6 = new System.Windows.Forms.Label();
            this.lblUserTraining5 = new System.Windows.Forms.Label();
            this.lblUserTraining4 = new System.Windows.Forms.Label();
            this.lblUserTraining3 = new System.Windows.Forms.Label();
            this.lblUserTraining2 = new System.Windows.Forms.Label();
            this.lblUserTraining1 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.button7 = new System.Windows.Forms.Button();
            this.gpbTraining2 = new System.Windows.Forms.GroupBox();
            this.lblUserTrnAdmit5 = new System.Windows.Forms.Label();
            this.lblUserTrnAdmit4 = new System.Windows.Forms.Label();
            this.lblUserTrnAdmit3 = new System.Windows.Forms.Label();
            this.lblUserTrnAdmit2 = new System.Windows.Forms.Label();
            this.lblUserTrnAdmit1 = new System.Windows.Forms.Label();
            this.lblUserTrnAdmit = new System.Windows.Forms.Label();
            this.lblUserTPay = new System.Windows.Forms.Label();
            this.lblUserTDoc = new System.Windows.Forms.Label();
            this.lblUserTRad = new System.Windows.Forms.Label();
            this.lblUserTrn12 = new System.Windows.Forms.Label();
            this.lblUserTrn11 = new System.Windows.Forms.Label();
            this.lblUserTrn10 = new System.Windows.Forms.Label();
            this.lblUserTrn9 = new System.Windows.Forms.Label();
            this.lblUserTrn8 = new System.Windows.Forms.Label();
            this.lblUserTrn7 = new System.Windows.Forms.Label();
            this.lblUserTrn6 = new System.Windows.Forms.Label();
            this.lblUserTrn5 = new System.Windows.Forms.Label();
            this.lblUserTrn4 = new System.Windows.Forms.Label();
            this.lblUserTrn3 = new System.Windows.Forms.Label();
            this.lblUserTrn2 = new System.Windows.Forms.Label();
            this.lblUserTrn1 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.button8 = new System.Windows.Forms.Button();
            this.gpbTraining3 = new System.Windows.Forms.GroupBox();
            this.lblTPres2 = new System.Windows.Forms.Label();
            this.lblTPres1 = new System.Windows.Forms.Label();
            this.lblTPres = new System.Windows.Forms.Label();
            this.lblTConsult2 = new System.Windows.Forms.Label();
            this.lblTConsult1 = new System.Windows.Forms.Label();
            this.lblTConsult = new System.Windows.Forms.Label();
            this.lblUserT14 = new System.Windows.Forms.Label();
            this.lblUserT13 = new System.Windows.Forms.Label();
            this.lblUserT12 = new System.Windows.Forms.Label();
            this.lblUserT11 = new System.Windows.Forms.Label();
            this.lblUserT8 = new System.Windows.Forms.Label();
            this.lblUserT10 = new System.Windows.Forms.Label();
            this.lblUserT9 = new System.Windows.Forms.Label();
            this.lblUserT7 = new System.Windows.Forms.Label();
            this.lblUserT6 = new System.Windows.Forms.Label();
            this.lblUserT5 = new System.Windows.Forms.Label();
            this.lblUserT4 = new System.Windows.Forms.Label();
            this.lblUserT3 = new System.Windows.Forms.Label();
            this.lblUserT2 = new System.Windows.Forms.Label();
            this.lblUserT1 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.button9 = new System.Windows.Forms.Button();
            this.gpbInsurance = new System.Windows.Forms.GroupBox();
            this.lblInsurance14 = new System.Windows.Forms.Label();
            this.lblInsurance13 = new System.Windows.Forms.Label();
            this.lblInsurance12 = new System.Windows.Forms.Label();
            this.lblInsurance10 = new System.Windows.Forms.Label();
            this.lblInsurance9 = new System.Windows.Forms.Label();
            this.lblInsuranceRate1 = new System.Windows.Forms.Label();
            this.lblInsuranceRate = new System.Windows.Forms.Label();
            this.lblInsurance8 = new System.Windows.Forms.Label();
            this.lblInsurance7 = new System.Windows.Forms.Label();
            this.lblInsurance6 = new System.Windows.Forms.Label();
            this.lblInsurance5 = new System.Windows.Forms.Label();
            this.lblInsurance4 = new System.Windows.Forms.Label();
            this.lblInsurance3 = new System.Windows.Forms.Label();
            this.lblInsurance2 = new System.Windows.Forms.Label();
            this.lblInsurance1 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gpb1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gpb2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gpb3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.gpb4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.gpb6.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.gpb7.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.gpb5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.gpbTraining.SuspendLayout();
            this.gpbTraining1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.gpbTraining2.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.gpbTraining3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.gpbInsurance.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpb1
            // 
            this.gpb1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gpb1.Controls.Add(this.lbl7Sub2);
            this.gpb1.Controls.Add(this.lbl7Sub1);
            this.gpb1.Controls.Add(this.lblLogOn);
            this.gpb1.Controls.Add(this.lblHelp1);
            this.gpb1.Controls.Add(this.lblPatient1sub);
            this.gpb1.Controls.Add(this.lblPatient1);
            this.gpb1.Controls.Add(this.label1);
            this.gpb1.Controls.Add(this.btnClose1);
            this.gpb1.Controls.Add(this.lblHelpSub);
            this.gpb1.Controls.Add(this.lblhelp4sub);
            this.gpb1.Controls.Add(this.lblhelp3sub);
            this.gpb1.Controls.Add(this.lblhelp2sub);
            this.gpb1.Controls.Add(this.lblHelp6);
            this.gpb1.Controls.Add(this.lblHelp5);
            this.gpb1.Controls.Add(this.lblHelp4);
            this.gpb1.Controls.Add(this.lblHelp3);
            this.gpb1.Controls.Add(this.lblHelp2);
            this.gpb1.Controls.Add(this.lblHelp);
            this.gpb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb1.Location = new System.Drawing.Point(3, 3);
            this.gpb1.Name = "gpb1";
            this.gpb1.Size = new System.Drawing.Size(954, 709);
            this.gpb1.TabIndex = 76;
            this.gpb1.TabStop = false;
            // 
            // lbl7Sub2
            // 
            this.lbl7Sub2.AutoSize = true;
            this.lbl7Sub2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7Sub2.Location = new System.Drawing.Point(105, 542);
            this.lbl7Sub2.Name = "lbl7Sub2";
            this.lbl7Sub2.Size = new System.Drawing.Size(46, 15);
            this.lbl7Sub2.TabIndex = 85;
            this.lbl7Sub2.Text = "7sub2";
            // 
            // lbl7Sub1
            // 
            this.lbl7Sub1.AutoSize = true;
            this.lbl7Sub1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl7Sub1.Location = new System.Drawing.Point(104, 513);
            this.lbl7Sub1.Name = "lbl7Sub1";
            this.lbl7Sub1.Size = new System.Drawing.Size(46, 15);
            this.lbl7Sub1.TabIndex = 84;
            this.lbl7Sub1.Text = "7sub1";
            // 
            // lblLogOn
            // 
            this.lblLogOn.AutoSize = true;
            this.lblLogOn.Location = new System.Drawing.Point(64, 473);
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Size = new System.Drawing.Size(16, 16);
            this.lblLogOn.TabIndex = 83;
            this.lblLogOn.Text = "7";
            // 
            // lblHelp1
            // 
            this.lblHelp1.AutoSize = true;
            this.lblHelp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp1.Location = new System.Drawing.Point(32, 50);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new System.Drawing.Size(15, 15);
            this.lblHelp1.TabIndex = 82;
            this.lblHelp1.Text = "1";
            // 
            // lblPatient1sub
            // 
            this.lblPatient1sub.AutoSize = true;
            this.lblPatient1sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatient1sub.Location = new System.Drawing.Point(102, 430);
            this.lblPatient1sub.Name = "lblPatient1sub";
            this.lblPatient1sub.Size = new System.Drawing.Size(46, 15);
            this.lblPatient1sub.TabIndex = 81;
            this.lblPatient1sub.Text = "p1sub";
            // 
            // lblPatient1
            // 
            this.lblPatient1.AutoSize = true;
            this.lblPatient1.Location = new System.Drawing.Point(32, 412);
            this.lblPatient1.Name = "lblPatient1";
            this.lblPatient1.Size = new System.Drawing.Size(25, 16);
            this.lblPatient1.TabIndex = 80;
            this.lblPatient1.Text = "p1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(6, 380);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 16);
            this.label1.TabIndex = 79;
            this.label1.Text = "How to Register a patient ?";
            // 
            // btnClose1
            // 
            this.btnClose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose1.Location = new System.Drawing.Point(717, 21);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(28, 23);
            this.btnClose1.TabIndex = 78;
            this.btnClose1.Text = "X";
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // lblHelpSub
            // 
            this.lblHelpSub.AutoSize = true;
            this.lblHelpSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpSub.Location = new System.Drawing.Point(92, 67);
            this.lblHelpSub.Name = "lblHelpSub";
            this.lblHelpSub.Size = new System.Drawing.Size(58, 15);
            this.lblHelpSub.TabIndex = 77;
            this.lblHelpSub.Text = "helpsub";
            // 
            // lblhelp4sub
            // 
            this.lblhelp4sub.AutoSize = true;
            this.lblhelp4sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhelp4sub.Location = new System.Drawing.Point(92, 261);
            this.lblhelp4sub.Name = "lblhelp4sub";
            this.lblhelp4sub.Size = new System.Drawing.Size(38, 15);
            this.lblhelp4sub.TabIndex = 76;
            this.lblhelp4sub.Text = "4sub";
            // 
            // lblhelp3sub
            // 
            this.lblhelp3sub.AutoSize = true;
            this.lblhelp3sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhelp3sub.Location = new System.Drawing.Point(93, 210);
            this.lblhelp3sub.Name = "lblhelp3sub";
            this.lblhelp3sub.Size = new System.Drawing.Size(38, 15);
            this.lblhelp3sub.TabIndex = 75;
            this.lblhelp3sub.Text = "3sub";
            // 
            // lblhelp2sub
            // 
            this.lblhelp2sub.AutoSize = true;
            this.lblhelp2sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhelp2sub.Location = new System.Drawing.Point(95, 151);
            this.lblhelp2sub.Name = "lblhelp2sub";
            this.lblhelp2sub.Size = new System.Drawing.Size(38, 15);
            this.lblhelp2sub.TabIndex = 74;
            this.lblhelp2sub.Text = "2sub";
            // 
            // lblHelp6
            // 
            this.lblHelp6.AutoSize = true;
            this.lblHelp6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp6.Location = new System.Drawing.Point(103, 327);
            this.lblHelp6.Name = "lblHelp6";
            this.lblHelp6.Size = new System.Drawing.Size(15, 15);
            this.lblHelp6.TabIndex = 73;
            this.lblHelp6.Text = "6";
            // 
            // lblHelp5
            // 
            this.lblHelp5.AutoSize = true;
            this.lblHelp5.Location = new System.Drawing.Point(65, 304);
            this.lblHelp5.Name = "lblHelp5";
            this.lblHelp5.Size = new System.Drawing.Size(16, 16);
            this.lblHelp5.TabIndex = 72;
            this.lblHelp5.Text = "5";
            // 
            // lblHelp4
            // 
            this.lblHelp4.AutoSize = true;
            this.lblHelp4.Location = new System.Drawing.Point(65, 248);
            this.lblHelp4.Name = "lblHelp4";
            this.lblHelp4.Size = new System.Drawing.Size(16, 16);
            this.lblHelp4.TabIndex = 71;
            this.lblHelp4.Text = "4";
            // 
            // lblHelp3
            // 
            this.lblHelp3.AutoSize = true;
            this.lblHelp3.Location = new System.Drawing.Point(65, 191);
            this.lblHelp3.Name = "lblHelp3";
            this.lblHelp3.Size = new System.Drawing.Size(16, 16);
            this.lblHelp3.TabIndex = 70;
            this.lblHelp3.Text = "3";
            // 
            // lblHelp2
            // 
            this.lblHelp2.AutoSize = true;
            this.lblHelp2.Location = new System.Drawing.Point(64, 131);
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.Size = new System.Drawing.Size(16, 16);
            this.lblHelp2.TabIndex = 69;
            this.lblHelp2.Text = "2";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblHelp.ForeColor = System.Drawing.Color.Red;
            this.lblHelp.Location = new System.Drawing.Point(6, 18);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(101, 16);
            this.lblHelp.TabIndex = 68;
            this.lblHelp.Text = "How to start ?";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(968, 744);
            this.tabControl1.TabIndex = 82;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gpb1);
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(960, 715);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Doctors/Patients";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gpb2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(960, 715);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Service Request";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gpb2
            // 
            this.gpb2.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gpb2.Controls.Add(this.lblPrnSub2);
            this.gpb2.Controls.Add(this.lblPrnLink);
            this.gpb2.Controls.Add(this.lblPrnSub1);
            this.gpb2.Controls.Add(this.lblPrescription);
            this.gpb2.Controls.Add(this.lblLab2);
            this.gpb2.Controls.Add(this.lblLab1);
            this.gpb2.Controls.Add(this.lblLab);
            this.gpb2.Controls.Add(this.lblReqSub3);
            this.gpb2.Controls.Add(this.lblReqSub2);
            this.gpb2.Controls.Add(this.lblReqSub1);
            this.gpb2.Controls.Add(this.lblServiceRequest);
            this.gpb2.Controls.Add(this.lblNoteSub);
            this.gpb2.Controls.Add(this.lblNote);
            this.gpb2.Controls.Add(this.lblHelpC2);
            this.gpb2.Controls.Add(this.lblHelpC1);
            this.gpb2.Controls.Add(this.btnClose2);
            this.gpb2.Controls.Add(this.lblHelpC);
            this.gpb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb2.Location = new System.Drawing.Point(3, 3);
            this.gpb2.Name = "gpb2";
            this.gpb2.Size = new System.Drawing.Size(954, 709);
            this.gpb2.TabIndex = 77;
            this.gpb2.TabStop = false;
            // 
            // lblPrnSub2
            // 
            this.lblPrnSub2.AutoSize = true;
            this.lblPrnSub2.Location = new System.Drawing.Point(35, 554);
            this.lblPrnSub2.Name = "lblPrnSub2";
            this.lblPrnSub2.Size = new System.Drawing.Size(66, 16);
            this.lblPrnSub2.TabIndex = 94;
            this.lblPrnSub2.Text = "PrnSub2";
            // 
            // lblPrnLink
            // 
            this.lblPrnLink.AutoSize = true;
            this.lblPrnLink.Location = new System.Drawing.Point(108, 523);
            this.lblPrnLink.Name = "lblPrnLink";
            this.lblPrnLink.Size = new System.Drawing.Size(59, 16);
            this.lblPrnLink.TabIndex = 93;
            this.lblPrnLink.Text = "PrnLink";
            // 
            // lblPrnSub1
            // 
            this.lblPrnSub1.AutoSize = true;
            this.lblPrnSub1.Location = new System.Drawing.Point(31, 494);
            this.lblPrnSub1.Name = "lblPrnSub1";
            this.lblPrnSub1.Size = new System.Drawing.Size(66, 16);
            this.lblPrnSub1.TabIndex = 92;
            this.lblPrnSub1.Text = "PrnSub1";
            // 
            // lblPrescription
            // 
            this.lblPrescription.AutoSize = true;
            this.lblPrescription.ForeColor = System.Drawing.Color.Red;
            this.lblPrescription.Location = new System.Drawing.Point(10, 460);
            this.lblPrescription.Name = "lblPrescription";
            this.lblPrescription.Size = new System.Drawing.Size(91, 16);
            this.lblPrescription.TabIndex = 91;
            this.lblPrescription.Text = "Prescription";
            // 
            // lblLab2
            // 
            this.lblLab2.AutoSize = true;
            this.lblLab2.Location = new System.Drawing.Point(31, 412);
            this.lblLab2.Name = "lblLab2";
            this.lblLab2.Size = new System.Drawing.Size(42, 16);
            this.lblLab2.TabIndex = 90;
            this.lblLab2.Text = "Lab2";
            // 
            // lblLab1
            // 
            this.lblLab1.AutoSize = true;
            this.lblLab1.Location = new System.Drawing.Point(31, 376);
            this.lblLab1.Name = "lblLab1";
            this.lblLab1.Size = new System.Drawing.Size(42, 16);
            this.lblLab1.TabIndex = 89;
            this.lblLab1.Text = "Lab1";
            // 
            // lblLab
            // 
            this.lblLab.AutoSize = true;
            this.lblLab.ForeColor = System.Drawing.Color.Red;
            this.lblLab.Location = new System.Drawing.Point(10, 347);
            this.lblLab.Name = "lblLab";
            this.lblLab.Size = new System.Drawing.Size(34, 16);
            this.lblLab.TabIndex = 88;
            this.lblLab.Text = "Lab";
            // 
            // lblReqSub3
            // 
            this.lblReqSub3.AutoSize = true;
            this.lblReqSub3.Location = new System.Drawing.Point(31, 302);
            this.lblReqSub3.Name = "lblReqSub3";
            this.lblReqSub3.Size = new System.Drawing.Size(72, 16);
            this.lblReqSub3.TabIndex = 87;
            this.lblReqSub3.Text = "ReqSub3";
            // 
            // lblReqSub2
            // 
            this.lblReqSub2.AutoSize = true;
            this.lblReqSub2.Location = new System.Drawing.Point(31, 267);
            this.lblReqSub2.Name = "lblReqSub2";
            this.lblReqSub2.Size = new System.Drawing.Size(72, 16);
            this.lblReqSub2.TabIndex = 86;
            this.lblReqSub2.Text = "ReqSub2";
            // 
            // lblReqSub1
            // 
            this.lblReqSub1.AutoSize = true;
            this.lblReqSub1.Location = new System.Drawing.Point(31, 234);
            this.lblReqSub1.Name = "lblReqSub1";
            this.lblReqSub1.Size = new System.Drawing.Size(72, 16);
            this.lblReqSub1.TabIndex = 85;
            this.lblReqSub1.Text = "ReqSub1";
            // 
            // lblServiceRequest
            // 
            this.lblServiceRequest.AutoSize = true;
            this.lblServiceRequest.ForeColor = System.Drawing.Color.Red;
            this.lblServiceRequest.Location = new System.Drawing.Point(10, 201);
            this.lblServiceRequest.Name = "lblServiceRequest";
            this.lblServiceRequest.Size = new System.Drawing.Size(119, 16);
            this.lblServiceRequest.TabIndex = 84;
            this.lblServiceRequest.Text = "ServiceRequest";
            // 
            // lblNoteSub
            // 
            this.lblNoteSub.AutoSize = true;
            this.lblNoteSub.ForeColor = System.Drawing.Color.Red;
            this.lblNoteSub.Location = new System.Drawing.Point(31, 160);
            this.lblNoteSub.Name = "lblNoteSub";
            this.lblNoteSub.Size = new System.Drawing.Size(68, 16);
            this.lblNoteSub.TabIndex = 83;
            this.lblNoteSub.Text = "NoteSub";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(10, 126);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(41, 16);
            this.lblNote.TabIndex = 82;
            this.lblNote.Text = "Note";
            // 
            // lblHelpC2
            // 
            this.lblHelpC2.AutoSize = true;
            this.lblHelpC2.Location = new System.Drawing.Point(63, 86);
            this.lblHelpC2.Name = "lblHelpC2";
            this.lblHelpC2.Size = new System.Drawing.Size(30, 16);
            this.lblHelpC2.TabIndex = 80;
            this.lblHelpC2.Text = " (2)";
            // 
            // lblHelpC1
            // 
            this.lblHelpC1.AutoSize = true;
            this.lblHelpC1.Location = new System.Drawing.Point(31, 54);
            this.lblHelpC1.Name = "lblHelpC1";
            this.lblHelpC1.Size = new System.Drawing.Size(62, 16);
            this.lblHelpC1.TabIndex = 79;
            this.lblHelpC1.Text = "Step (1)";
            // 
            // btnClose2
            // 
            this.btnClose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.Location = new System.Drawing.Point(715, 24);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(28, 23);
            this.btnClose2.TabIndex = 78;
            this.btnClose2.Text = "X";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // lblHelpC
            // 
            this.lblHelpC.AutoSize = true;
            this.lblHelpC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpC.ForeColor = System.Drawing.Color.Red;
            this.lblHelpC.Location = new System.Drawing.Point(10, 28);
            this.lblHelpC.Name = "lblHelpC";
            this.lblHelpC.Size = new System.Drawing.Size(101, 16);
            this.lblHelpC.TabIndex = 68;
            this.lblHelpC.Text = "How to start ?";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gpb3);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(960, 715);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Surgery/ Admission";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gpb3
            // 
            this.gpb3.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gpb3.Controls.Add(this.lblAdmitSub2);
            this.gpb3.Controls.Add(this.lblAdmitSub1);
            this.gpb3.Controls.Add(this.lblAdmit);
            this.gpb3.Controls.Add(this.lblAnaesthesiaSub2);
            this.gpb3.Controls.Add(this.lblAnaesthesiaSub1);
            this.gpb3.Controls.Add(this.lblAnaesthesia);
            this.gpb3.Controls.Add(this.lblNoteSub2);
            this.gpb3.Controls.Add(this.lblNoteSub1);
            this.gpb3.Controls.Add(this.lblSurgeryNote);
            this.gpb3.Controls.Add(this.lblSurgerySub2);
            this.gpb3.Controls.Add(this.lblSurgerySub1);
            this.gpb3.Controls.Add(this.lblSurgeryNames);
            this.gpb3.Controls.Add(this.btnClose3);
            this.gpb3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb3.Location = new System.Drawing.Point(0, 0);
            this.gpb3.Name = "gpb3";
            this.gpb3.Size = new System.Drawing.Size(960, 715);
            this.gpb3.TabIndex = 78;
            this.gpb3.TabStop = false;
            // 
            // lblAdmitSub2
            // 
            this.lblAdmitSub2.AutoSize = true;
            this.lblAdmitSub2.Location = new System.Drawing.Point(45, 425);
            this.lblAdmitSub2.Name = "lblAdmitSub2";
            this.lblAdmitSub2.Size = new System.Drawing.Size(82, 16);
            this.lblAdmitSub2.TabIndex = 99;
            this.lblAdmitSub2.Text = "AdmitSub2";
            // 
            // lblAdmitSub1
            // 
            this.lblAdmitSub1.AutoSize = true;
            this.lblAdmitSub1.Location = new System.Drawing.Point(45, 386);
            this.lblAdmitSub1.Name = "lblAdmitSub1";
            this.lblAdmitSub1.Size = new System.Drawing.Size(82, 16);
            this.lblAdmitSub1.TabIndex = 98;
            this.lblAdmitSub1.Text = "AdmitSub1";
            // 
            // lblAdmit
            // 
            this.lblAdmit.AutoSize = true;
            this.lblAdmit.ForeColor = System.Drawing.Color.Red;
            this.lblAdmit.Location = new System.Drawing.Point(21, 354);
            this.lblAdmit.Name = "lblAdmit";
            this.lblAdmit.Size = new System.Drawing.Size(47, 16);
            this.lblAdmit.TabIndex = 97;
            this.lblAdmit.Text = "Admit";
            // 
            // lblAnaesthesiaSub2
            // 
            this.lblAnaesthesiaSub2.AutoSize = true;
            this.lblAnaesthesiaSub2.Location = new System.Drawing.Point(45, 307);
            this.lblAnaesthesiaSub2.Name = "lblAnaesthesiaSub2";
            this.lblAnaesthesiaSub2.Size = new System.Drawing.Size(129, 16);
            this.lblAnaesthesiaSub2.TabIndex = 96;
            this.lblAnaesthesiaSub2.Text = "AnaesthesiaSub2";
            // 
            // lblAnaesthesiaSub1
            // 
            this.lblAnaesthesiaSub1.AutoSize = true;
            this.lblAnaesthesiaSub1.Location = new System.Drawing.Point(45, 273);
            this.lblAnaesthesiaSub1.Name = "lblAnaesthesiaSub1";
            this.lblAnaesthesiaSub1.Size = new System.Drawing.Size(129, 16);
            this.lblAnaesthesiaSub1.TabIndex = 95;
            this.lblAnaesthesiaSub1.Text = "AnaesthesiaSub1";
            // 
            // lblAnaesthesia
            // 
            this.lblAnaesthesia.AutoSize = true;
            this.lblAnaesthesia.ForeColor = System.Drawing.Color.Red;
            this.lblAnaesthesia.Location = new System.Drawing.Point(21, 242);
            this.lblAnaesthesia.Name = "lblAnaesthesia";
            this.lblAnaesthesia.Size = new System.Drawing.Size(94, 16);
            this.lblAnaesthesia.TabIndex = 94;
            this.lblAnaesthesia.Text = "Anaesthesia";
            // 
            // lblNoteSub2
            // 
            this.lblNoteSub2.AutoSize = true;
            this.lblNoteSub2.Location = new System.Drawing.Point(45, 207);
            this.lblNoteSub2.Name = "lblNoteSub2";
            this.lblNoteSub2.Size = new System.Drawing.Size(76, 16);
            this.lblNoteSub2.TabIndex = 93;
            this.lblNoteSub2.Text = "NoteSub2";
            // 
            // lblNoteSub1
            // 
            this.lblNoteSub1.AutoSize = true;
            this.lblNoteSub1.Location = new System.Drawing.Point(45, 173);
            this.lblNoteSub1.Name = "lblNoteSub1";
            this.lblNoteSub1.Size = new System.Drawing.Size(76, 16);
            this.lblNoteSub1.TabIndex = 92;
            this.lblNoteSub1.Text = "NoteSub1";
            // 
            // lblSurgeryNote
            // 
            this.lblSurgeryNote.AutoSize = true;
            this.lblSurgeryNote.ForeColor = System.Drawing.Color.Red;
            this.lblSurgeryNote.Location = new System.Drawing.Point(21, 142);
            this.lblSurgeryNote.Name = "lblSurgeryNote";
            this.lblSurgeryNote.Size = new System.Drawing.Size(95, 16);
            this.lblSurgeryNote.TabIndex = 91;
            this.lblSurgeryNote.Text = "SurgeryNote";
            // 
            // lblSurgerySub2
            // 
            this.lblSurgerySub2.AutoSize = true;
            this.lblSurgerySub2.Location = new System.Drawing.Point(45, 105);
            this.lblSurgerySub2.Name = "lblSurgerySub2";
            this.lblSurgerySub2.Size = new System.Drawing.Size(97, 16);
            this.lblSurgerySub2.TabIndex = 90;
            this.lblSurgerySub2.Text = "SurgerySub2";
            // 
            // lblSurgerySub1
            // 
            this.lblSurgerySub1.AutoSize = true;
            this.lblSurgerySub1.Location = new System.Drawing.Point(45, 69);
            this.lblSurgerySub1.Name = "lblSurgerySub1";
            this.lblSurgerySub1.Size = new System.Drawing.Size(97, 16);
            this.lblSurgerySub1.TabIndex = 89;
            this.lblSurgerySub1.Text = "SurgerySub1";
            // 
            // lblSurgeryNames
            // 
            this.lblSurgeryNames.AutoSize = true;
            this.lblSurgeryNames.ForeColor = System.Drawing.Color.Red;
            this.lblSurgeryNames.Location = new System.Drawing.Point(21, 34);
            this.lblSurgeryNames.Name = "lblSurgeryNames";
            this.lblSurgeryNames.Size = new System.Drawing.Size(111, 16);
            this.lblSurgeryNames.TabIndex = 88;
            this.lblSurgeryNames.Text = "SurgeryNames";
            // 
            // btnClose3
            // 
            this.btnClose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose3.Location = new System.Drawing.Point(758, 21);
            this.btnClose3.Name = "btnClose3";
            this.btnClose3.Size = new System.Drawing.Size(28, 23);
            this.btnClose3.TabIndex = 78;
            this.btnClose3.Text = "X";
            this.btnClose3.UseVisualStyleBackColor = true;
            this.btnClose3.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gpb4);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(960, 715);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Pharmacy";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gpb4
            // 
            this.gpb4.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gpb4.Controls.Add(this.lblPharmaSub4);
            this.gpb4.Controls.Add(this.lblPharma4);
            this.gpb4.Controls.Add(this.lblPharmaSub2);
            this.gpb4.Controls.Add(this.lblPharmaSub3);
            this.gpb4.Controls.Add(this.lblPharmaSub1);
            this.gpb4.Controls.Add(this.lblPharma3);
            this.gpb4.Controls.Add(this.lblPharma2);
            this.gpb4.Controls.Add(this.lblPharma1);
            this.gpb4.Controls.Add(this.lblPharmacy);
            this.gpb4.Controls.Add(this.button1);
            this.gpb4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb4.Location = new System.Drawing.Point(0, 0);
            this.gpb4.Name = "gpb4";
            this.gpb4.Size = new System.Drawing.Size(960, 715);
            this.gpb4.TabIndex = 79;
            this.gpb4.TabStop = false;
            // 
            // lblPharmaSub4
            // 
            this.lblPharmaSub4.AutoSize = true;
            this.lblPharmaSub4.Location = new System.Drawing.Point(110, 361);
            this.lblPharmaSub4.Name = "lblPharmaSub4";
            this.lblPharmaSub4.Size = new System.Drawing.Size(96, 16);
            this.lblPharmaSub4.TabIndex = 96;
            this.lblPharmaSub4.Text = "PharmaSub3";
            // 
            // lblPharma4
            // 
            this.lblPharma4.AutoSize = true;
            this.lblPharma4.Location = new System.Drawing.Point(45, 331);
            this.lblPharma4.Name = "lblPharma4";
            this.lblPharma4.Size = new System.Drawing.Size(69, 16);
            this.lblPharma4.TabIndex = 95;
            this.lblPharma4.Text = "Pharma3";
            // 
            // lblPharmaSub2
            // 
            this.lblPharmaSub2.AutoSize = true;
            this.lblPharmaSub2.Location = new System.Drawing.Point(110, 169);
            this.lblPharmaSub2.Name = "lblPharmaSub2";
            this.lblPharmaSub2.Size = new System.Drawing.Size(96, 16);
            this.lblPharmaSub2.TabIndex = 94;
            this.lblPharmaSub2.Text = "PharmaSub2";
            // 
            // lblPharmaSub3
            // 
            this.lblPharmaSub3.AutoSize = true;
            this.lblPharmaSub3.Location = new System.Drawing.Point(110, 253);
            this.lblPharmaSub3.Name = "lblPharmaSub3";
            this.lblPharmaSub3.Size = new System.Drawing.Size(96, 16);
            this.lblPharmaSub3.TabIndex = 93;
            this.lblPharmaSub3.Text = "PharmaSub3";
            // 
            // lblPharmaSub1
            // 
            this.lblPharmaSub1.AutoSize = true;
            this.lblPharmaSub1.Location = new System.Drawing.Point(110, 95);
            this.lblPharmaSub1.Name = "lblPharmaSub1";
            this.lblPharmaSub1.Size = new System.Drawing.Size(96, 16);
            this.lblPharmaSub1.TabIndex = 92;
            this.lblPharmaSub1.Text = "PharmaSub1";
            // 
            // lblPharma3
            // 
            this.lblPharma3.AutoSize = true;
            this.lblPharma3.Location = new System.Drawing.Point(45, 223);
            this.lblPharma3.Name = "lblPharma3";
            this.lblPharma3.Size = new System.Drawing.Size(69, 16);
            this.lblPharma3.TabIndex = 91;
            this.lblPharma3.Text = "Pharma3";
            // 
            // lblPharma2
            // 
            this.lblPharma2.AutoSize = true;
            this.lblPharma2.Location = new System.Drawing.Point(45, 143);
            this.lblPharma2.Name = "lblPharma2";
            this.lblPharma2.Size = new System.Drawing.Size(69, 16);
            this.lblPharma2.TabIndex = 90;
            this.lblPharma2.Text = "Pharma2";
            // 
            // lblPharma1
            // 
            this.lblPharma1.AutoSize = true;
            this.lblPharma1.Location = new System.Drawing.Point(45, 69);
            this.lblPharma1.Name = "lblPharma1";
            this.lblPharma1.Size = new System.Drawing.Size(69, 16);
            this.lblPharma1.TabIndex = 89;
            this.lblPharma1.Text = "Pharma1";
            // 
            // lblPharmacy
            // 
            this.lblPharmacy.AutoSize = true;
            this.lblPharmacy.ForeColor = System.Drawing.Color.Red;
            this.lblPharmacy.Location = new System.Drawing.Point(21, 34);
            this.lblPharmacy.Name = "lblPharmacy";
            this.lblPharmacy.Size = new System.Drawing.Size(77, 16);
            this.lblPharmacy.TabIndex = 88;
            this.lblPharmacy.Text = "Pharmacy";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(926, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 20);
            this.button1.TabIndex = 78;
            this.button1.Text = "X";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.gpb6);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(960, 715);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Payment/Discharge";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // gpb6
            // 
            this.gpb6.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gpb6.Controls.Add(this.lblPaymentSub2);
            this.gpb6.Controls.Add(this.lblPaymentSub1);
            this.gpb6.Controls.Add(this.button2);
            this.gpb6.Controls.Add(this.lblDischargeSub);
            this.gpb6.Controls.Add(this.lblDischarge);
            this.gpb6.Controls.Add(this.lblPaymentSub);
            this.gpb6.Controls.Add(this.lblPayment);
            this.gpb6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb6.Location = new System.Drawing.Point(0, 0);
            this.gpb6.Name = "gpb6";
            this.gpb6.Size = new System.Drawing.Size(960, 715);
            this.gpb6.TabIndex = 0;
            this.gpb6.TabStop = false;
            // 
            // lblPaymentSub2
            // 
            this.lblPaymentSub2.AutoSize = true;
            this.lblPaymentSub2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentSub2.ForeColor = System.Drawing.Color.Black;
            this.lblPaymentSub2.Location = new System.Drawing.Point(197, 174);
            this.lblPaymentSub2.Name = "lblPaymentSub2";
            this.lblPaymentSub2.Size = new System.Drawing.Size(103, 16);
            this.lblPaymentSub2.TabIndex = 81;
            this.lblPaymentSub2.Text = "PaymentSub2";
            // 
            // lblPaymentSub1
            // 
            this.lblPaymentSub1.AutoSize = true;
            this.lblPaymentSub1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentSub1.ForeColor = System.Drawing.Color.Black;
            this.lblPaymentSub1.Location = new System.Drawing.Point(197, 84);
            this.lblPaymentSub1.Name = "lblPaymentSub1";
            this.lblPaymentSub1.Size = new System.Drawing.Size(103, 16);
            this.lblPaymentSub1.TabIndex = 80;
            this.lblPaymentSub1.Text = "PaymentSub1";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(750, 24);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(28, 23);
            this.button2.TabIndex = 79;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // lblDischargeSub
            // 
            this.lblDischargeSub.AutoSize = true;
            this.lblDischargeSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDischargeSub.ForeColor = System.Drawing.Color.Black;
            this.lblDischargeSub.Location = new System.Drawing.Point(126, 293);
            this.lblDischargeSub.Name = "lblDischargeSub";
            this.lblDischargeSub.Size = new System.Drawing.Size(106, 16);
            this.lblDischargeSub.TabIndex = 3;
            this.lblDischargeSub.Text = "DischargeSub";
            // 
            // lblDischarge
            // 
            this.lblDischarge.AutoSize = true;
            this.lblDischarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDischarge.ForeColor = System.Drawing.Color.Red;
            this.lblDischarge.Location = new System.Drawing.Point(59, 257);
            this.lblDischarge.Name = "lblDischarge";
            this.lblDischarge.Size = new System.Drawing.Size(79, 16);
            this.lblDischarge.TabIndex = 2;
            this.lblDischarge.Text = "Discharge";
            // 
            // lblPaymentSub
            // 
            this.lblPaymentSub.AutoSize = true;
            this.lblPaymentSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentSub.ForeColor = System.Drawing.Color.Black;
            this.lblPaymentSub.Location = new System.Drawing.Point(126, 59);
            this.lblPaymentSub.Name = "lblPaymentSub";
            this.lblPaymentSub.Size = new System.Drawing.Size(95, 16);
            this.lblPaymentSub.TabIndex = 1;
            this.lblPaymentSub.Text = "PaymentSub";
            // 
            // lblPayment
            // 
            this.lblPayment.AutoSize = true;
            this.lblPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPayment.ForeColor = System.Drawing.Color.Red;
            this.lblPayment.Location = new System.Drawing.Point(59, 28);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(68, 16);
            this.lblPayment.TabIndex = 0;
            this.lblPayment.Text = "Payment";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tabPage6.Controls.Add(this.gpb7);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(960, 715);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Reports";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // gpb7
            // 
            this.gpb7.Controls.Add(this.button3);
            this.gpb7.Controls.Add(this.lblServiceSub);
            this.gpb7.Controls.Add(this.lblServiceRepot);
            this.gpb7.Controls.Add(this.lblLabSub);
            this.gpb7.Controls.Add(this.lblLabRepot);
            this.gpb7.Controls.Add(this.lblHistorySub);
            this.gpb7.Controls.Add(this.lblPatientHistory);
            this.gpb7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb7.Location = new System.Drawing.Point(0, 0);
            this.gpb7.Name = "gpb7";
            this.gpb7.Size = new System.Drawing.Size(960, 715);
            this.gpb7.TabIndex = 0;
            this.gpb7.TabStop = false;
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(759, 12);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(28, 23);
            this.button3.TabIndex = 79;
            this.button3.Text = "X";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // lblServiceSub
            // 
            this.lblServiceSub.AutoSize = true;
            this.lblServiceSub.Location = new System.Drawing.Point(101, 198);
            this.lblServiceSub.Name = "lblServiceSub";
            this.lblServiceSub.Size = new System.Drawing.Size(88, 16);
            this.lblServiceSub.TabIndex = 5;
            this.lblServiceSub.Text = "ServiceSub";
            // 
            // lblServiceRepot
            // 
            this.lblServiceRepot.AutoSize = true;
            this.lblServiceRepot.ForeColor = System.Drawing.Color.Red;
            this.lblServiceRepot.Location = new System.Drawing.Point(34, 162);
            this.lblServiceRepot.Name = "lblServiceRepot";
            this.lblServiceRepot.Size = new System.Drawing.Size(103, 16);
            this.lblServiceRepot.TabIndex = 4;
            this.lblServiceRepot.Text = "ServiceRepot";
            // 
            // lblLabSub
            // 
            this.lblLabSub.AutoSize = true;
            this.lblLabSub.Location = new System.Drawing.Point(101, 129);
            this.lblLabSub.Name = "lblLabSub";
            this.lblLabSub.Size = new System.Drawing.Size(61, 16);
            this.lblLabSub.TabIndex = 3;
            this.lblLabSub.Text = "LabSub";
            // 
            // lblLabRepot
            // 
            this.lblLabRepot.AutoSize = true;
            this.lblLabRepot.ForeColor = System.Drawing.Color.Red;
            this.lblLabRepot.Location = new System.Drawing.Point(34, 96);
            this.lblLabRepot.Name = "lblLabRepot";
            this.lblLabRepot.Size = new System.Drawing.Size(76, 16);
            this.lblLabRepot.TabIndex = 2;
            this.lblLabRepot.Text = "LabRepot";
            // 
            // lblHistorySub
            // 
            this.lblHistorySub.AutoSize = true;
            this.lblHistorySub.Location = new System.Drawing.Point(101, 60);
            this.lblHistorySub.Name = "lblHistorySub";
            this.lblHistorySub.Size = new System.Drawing.Size(84, 16);
            this.lblHistorySub.TabIndex = 1;
            this.lblHistorySub.Text = "HistorySub";
            // 
            // lblPatientHistory
            // 
            this.lblPatientHistory.AutoSize = true;
            this.lblPatientHistory.ForeColor = System.Drawing.Color.Red;
            this.lblPatientHistory.Location = new System.Drawing.Point(34, 32);
            this.lblPatientHistory.Name = "lblPatientHistory";
            this.lblPatientHistory.Size = new System.Drawing.Size(105, 16);
            this.lblPatientHistory.TabIndex = 0;
            this.lblPatientHistory.Text = "PatientHistory";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.gpb5);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(960, 715);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "Errors & Solutions";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // gpb5
            // 
            this.gpb5.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gpb5.Controls.Add(this.button4);
            this.gpb5.Controls.Add(this.lblSolution);
            this.gpb5.Controls.Add(this.lblError);
            this.gpb5.Controls.Add(this.lblMainHelp);
            this.gpb5.Controls.Add(this.g1);
            this.gpb5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpb5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpb5.Location = new System.Drawing.Point(0, 0);
            this.gpb5.Name = "gpb5";
            this.gpb5.Size = new System.Drawing.Size(960, 715);
            this.gpb5.TabIndex = 0;
            this.gpb5.TabStop = false;
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(930, 11);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(23, 20);
            this.button4.TabIndex = 79;
            this.button4.Text = "X";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // lblSolution
            // 
            this.lblSolution.AutoSize = true;
            this.lblSolution.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolution.ForeColor = System.Drawing.Color.Black;
            this.lblSolution.Location = new System.Drawing.Point(189, 381);
            this.lblSolution.Name = "lblSolution";
            this.lblSolution.Size = new System.Drawing.Size(75, 20);
            this.lblSolution.TabIndex = 3;
            this.lblSolution.Text = "Solution";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(151, 330);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(57, 24);
            this.lblError.TabIndex = 2;
            this.lblError.Text = "Error";
            // 
            // lblMainHelp
            // 
            this.lblMainHelp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblMainHelp.Location = new System.Drawing.Point(110, 311);
            this.lblMainHelp.Name = "lblMainHelp";
            this.lblMainHelp.Size = new System.Drawing.Size(754, 275);
            this.lblMainHelp.TabIndex = 1;
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(22, 32);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(930, 617);
            this.g1.TabIndex = 0;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // tabPage8
            // 
            this.tabPage8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage8.Controls.Add(this.gpbTraining);
            this.tabPage8.Controls.Add(this.gpbTraining1);
            this.tabPage8.Location = new System.Drawing.Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(960, 715);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Training1";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // gpbTraining
            // 
            this.gpbTraining.Controls.Add(this.lblU11);
            this.gpbTraining.Controls.Add(this.button6);
            this.gpbTraining.Controls.Add(this.lblU10);
            this.gpbTraining.Controls.Add(this.lblU9);
            this.gpbTraining.Controls.Add(this.lblU8);
            this.gpbTraining.Controls.Add(this.lblU7);
            this.gpbTraining.Controls.Add(this.lblU6);
            this.gpbTraining.Controls.Add(this.lblU5);
            this.gpbTraining.Controls.Add(this.lblU4);
            this.gpbTraining.Controls.Add(this.lblU3);
            this.gpbTraining.Controls.Add(this.lblU2);
            this.gpbTraining.Controls.Add(this.lblU1);
            this.gpbTraining.Location = new System.Drawing.Point(475, 11);
            this.gpbTraining.Name = "gpbTraining";
            this.gpbTraining.Size = new System.Drawing.Size(467, 628);
            this.gpbTraining.TabIndex = 80;
            this.gpbTraining.TabStop = false;
            this.gpbTraining.Text = "User Training2";
            this.gpbTraining.Enter += new System.EventHandler(this.gpbTraining_Enter);
            // 
            // lblU11
            // 
            this.lblU11.AutoSize = true;
            this.lblU11.CausesValidation = false;
            this.lblU11.Location = new System.Drawing.Point(28, 299);
            this.lblU11.Name = "lblU11";
            this.lblU11.Size = new System.Drawing.Size(51, 16);
            this.lblU11.TabIndex = 18;
            this.lblU11.Text = "label8";
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(330, 9);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(28, 23);
            this.button6.TabIndex = 79;
            this.button6.Text = "X";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // lblU10
            // 
            this.lblU10.AutoSize = true;
            this.lblU10.Location = new System.Drawing.Point(28, 272);
            this.lblU10.Name = "lblU10";
            this.lblU10.Size = new System.Drawing.Size(51, 16);
            this.lblU10.TabIndex = 17;
            this.lblU10.Text = "label8";
            // 
            // lblU9
            // 
            this.lblU9.AutoSize = true;
            this.lblU9.ForeColor = System.Drawing.Color.Red;
            this.lblU9.Location = new System.Drawing.Point(14, 245);
            this.lblU9.Name = "lblU9";
            this.lblU9.Size = new System.Drawing.Size(51, 16);
            this.lblU9.TabIndex = 16;
            this.lblU9.Text = "label8";
            // 
            // lblU8
            // 
            this.lblU8.AutoSize = true;
            this.lblU8.ForeColor = System.Drawing.Color.Red;
            this.lblU8.Location = new System.Drawing.Point(16, 168);
            this.lblU8.Name = "lblU8";
            this.lblU8.Size = new System.Drawing.Size(51, 16);
            this.lblU8.TabIndex = 8;
            this.lblU8.Text = "label8";
            // 
            // lblU7
            // 
            this.lblU7.AutoSize = true;
            this.lblU7.ForeColor = System.Drawing.Color.Black;
            this.lblU7.Location = new System.Drawing.Point(27, 218);
            this.lblU7.Name = "lblU7";
            this.lblU7.Size = new System.Drawing.Size(51, 16);
            this.lblU7.TabIndex = 7;
            this.lblU7.Text = "label8";
            // 
            // lblU6
            // 
            this.lblU6.AutoSize = true;
            this.lblU6.Location = new System.Drawing.Point(28, 194);
            this.lblU6.Name = "lblU6";
            this.lblU6.Size = new System.Drawing.Size(51, 16);
            this.lblU6.TabIndex = 6;
            this.lblU6.Text = "label8";
            // 
            // lblU5
            // 
            this.lblU5.AutoSize = true;
            this.lblU5.ForeColor = System.Drawing.Color.Red;
            this.lblU5.Location = new System.Drawing.Point(13, 140);
            this.lblU5.Name = "lblU5";
            this.lblU5.Size = new System.Drawing.Size(51, 16);
            this.lblU5.TabIndex = 5;
            this.lblU5.Text = "label8";
            // 
            // lblU4
            // 
            this.lblU4.AutoSize = true;
            this.lblU4.ForeColor = System.Drawing.Color.Black;
            this.lblU4.Location = new System.Drawing.Point(25, 108);
            this.lblU4.Name = "lblU4";
            this.lblU4.Size = new System.Drawing.Size(51, 16);
            this.lblU4.TabIndex = 4;
            this.lblU4.Text = "label8";
            // 
            // lblU3
            // 
            this.lblU3.AutoSize = true;
            this.lblU3.Location = new System.Drawing.Point(28, 82);
            this.lblU3.Name = "lblU3";
            this.lblU3.Size = new System.Drawing.Size(51, 16);
            this.lblU3.TabIndex = 3;
            this.lblU3.Text = "label8";
            // 
            // lblU2
            // 
            this.lblU2.AutoSize = true;
            this.lblU2.Location = new System.Drawing.Point(28, 56);
            this.lblU2.Name = "lblU2";
            this.lblU2.Size = new System.Drawing.Size(51, 16);
            this.lblU2.TabIndex = 2;
            this.lblU2.Text = "label8";
            // 
            // lblU1
            // 
            this.lblU1.AutoSize = true;
            this.lblU1.ForeColor = System.Drawing.Color.Red;
            this.lblU1.Location = new System.Drawing.Point(14, 30);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(51, 16);
            this.lblU1.TabIndex = 0;
            this.lblU1.Text = "label8";
            // 
            // gpbTraining1
            // 
            this.gpbTraining1.Controls.Add(this.lblPrescription3);
            this.gpbTraining1.Controls.Add(this.lblPrescription2);
            this.gpbTraining1.Controls.Add(this.lblPrescription1);
            this.gpbTraining1.Controls.Add(this.lblUserTraining21);
            this.gpbTraining1.Controls.Add(this.lblUserTraining20);
            this.gpbTraining1.Controls.Add(this.lblUserTraining);
            this.gpbTraining1.Controls.Add(this.lblUserTraining11);
            this.gpbTraining1.Controls.Add(this.lblUsrTLab);
            this.gpbTraining1.Controls.Add(this.lblUserTConsult);
            this.gpbTraining1.Controls.Add(this.lblUserTraining12);
            this.gpbTraining1.Controls.Add(this.lblUserTraining10);
            this.gpbTraining1.Controls.Add(this.lblUserTraining9);
            this.gpbTraining1.Controls.Add(this.lblUserTraining8);
            this.gpbTraining1.Controls.Add(this.lblUserTraining7);
            this.gpbTraining1.Controls.Add(this.lblUserTraining6);
            this.gpbTraining1.Controls.Add(this.lblUserTraining5);
            this.gpbTraining1.Controls.Add(this.lblUserTraining4);
            this.gpbTraining1.Controls.Add(this.lblUserTraining3);
            this.gpbTraining1.Controls.Add(this.lblUserTraining2);
            this.gpbTraining1.Controls.Add(this.lblUserTraining1);
            this.gpbTraining1.Location = new System.Drawing.Point(8, 11);
            this.gpbTraining1.Name = "gpbTraining1";
            this.gpbTraining1.Size = new System.Drawing.Size(461, 610);
            this.gpbTraining1.TabIndex = 0;
            this.gpbTraining1.TabStop = false;
            this.gpbTraining1.Text = "UserTraining1";
            // 
            // lblPrescription3
            // 
            this.lblPrescription3.AutoSize = true;
            this.lblPrescription3.Location = new System.Drawing.Point(26, 386);
            this.lblPrescription3.Name = "lblPrescription3";
            this.lblPrescription3.Size = new System.Drawing.Size(51, 16);
            this.lblPrescription3.TabIndex = 20;
            this.lblPrescription3.Text = "label8";
            // 
            // lblPrescription2
            // 
            this.lblPrescription2.AutoSize = true;
            this.lblPrescription2.Location = new System.Drawing.Point(23, 355);
            this.lblPrescription2.Name = "lblPrescription2";
            this.lblPrescription2.Size = new System.Drawing.Size(51, 16);
            this.lblPrescription2.TabIndex = 19;
            this.lblPrescription2.Text = "label8";
            // 
            // lblPrescription1
            // 
            this.lblPrescription1.AutoSize = true;
            this.lblPrescription1.ForeColor = System.Drawing.Color.Red;
            this.lblPrescription1.Location = new System.Drawing.Point(7, 324);
            this.lblPrescription1.Name = "lblPrescription1";
            this.lblPrescription1.Size = new System.Drawing.Size(51, 16);
            this.lblPrescription1.TabIndex = 18;
            this.lblPrescription1.Text = "label8";
            // 
            // lblUserTraining21
            // 
            this.lblUserTraining21.AutoSize = true;
            this.lblUserTraining21.Location = new System.Drawing.Point(22, 507);
            this.lblUserTraining21.Name = "lblUserTraining21";
            this.lblUserTraining21.Size = new System.Drawing.Size(12, 16);
            this.lblUserTraining21.TabIndex = 17;
            this.lblUserTraining21.Text = " ";
            // 
            // lblUserTraining20
            // 
            this.lblUserTraining20.AutoSize = true;
            this.lblUserTraining20.Location = new System.Drawing.Point(19, 293);
            this.lblUserTraining20.Name = "lblUserTraining20";
            this.lblUserTraining20.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining20.TabIndex = 16;
            this.lblUserTraining20.Text = "label8";
            // 
            // lblUserTraining
            // 
            this.lblUserTraining.AutoSize = true;
            this.lblUserTraining.Location = new System.Drawing.Point(19, 242);
            this.lblUserTraining.Name = "lblUserTraining";
            this.lblUserTraining.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining.TabIndex = 15;
            this.lblUserTraining.Text = "label8";
            // 
            // lblUserTraining11
            // 
            this.lblUserTraining11.AutoSize = true;
            this.lblUserTraining11.Location = new System.Drawing.Point(19, 521);
            this.lblUserTraining11.Name = "lblUserTraining11";
            this.lblUserTraining11.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining11.TabIndex = 14;
            this.lblUserTraining11.Text = "label8";
            // 
            // lblUsrTLab
            // 
            this.lblUsrTLab.AutoSize = true;
            this.lblUsrTLab.ForeColor = System.Drawing.Color.Red;
            this.lblUsrTLab.Location = new System.Drawing.Point(6, 407);
            this.lblUsrTLab.Name = "lblUsrTLab";
            this.lblUsrTLab.Size = new System.Drawing.Size(51, 16);
            this.lblUsrTLab.TabIndex = 13;
            this.lblUsrTLab.Text = "label8";
            // 
            // lblUserTConsult
            // 
            this.lblUserTConsult.AutoSize = true;
            this.lblUserTConsult.ForeColor = System.Drawing.Color.Red;
            this.lblUserTConsult.Location = new System.Drawing.Point(6, 82);
            this.lblUserTConsult.Name = "lblUserTConsult";
            this.lblUserTConsult.Size = new System.Drawing.Size(51, 16);
            this.lblUserTConsult.TabIndex = 12;
            this.lblUserTConsult.Text = "label8";
            // 
            // lblUserTraining12
            // 
            this.lblUserTraining12.AutoSize = true;
            this.lblUserTraining12.Location = new System.Drawing.Point(19, 561);
            this.lblUserTraining12.Name = "lblUserTraining12";
            this.lblUserTraining12.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining12.TabIndex = 11;
            this.lblUserTraining12.Text = "label8";
            // 
            // lblUserTraining10
            // 
            this.lblUserTraining10.AutoSize = true;
            this.lblUserTraining10.Location = new System.Drawing.Point(19, 476);
            this.lblUserTraining10.Name = "lblUserTraining10";
            this.lblUserTraining10.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining10.TabIndex = 10;
            this.lblUserTraining10.Text = "label8";
            // 
            // lblUserTraining9
            // 
            this.lblUserTraining9.AutoSize = true;
            this.lblUserTraining9.Location = new System.Drawing.Point(19, 438);
            this.lblUserTraining9.Name = "lblUserTraining9";
            this.lblUserTraining9.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining9.TabIndex = 8;
            this.lblUserTraining9.Text = "label8";
            // 
            // lblUserTraining8
            // 
            this.lblUserTraining8.AutoSize = true;
            this.lblUserTraining8.CausesValidation = false;
            this.lblUserTraining8.Location = new System.Drawing.Point(19, 270);
            this.lblUserTraining8.Name = "lblUserTraining8";
            this.lblUserTraining8.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining8.TabIndex = 7;
            this.lblUserTraining8.Text = "label8";
            // 
            // lblUserTraining7
            // 
            this.lblUserTraining7.AutoSize = true;
            this.lblUserTraining7.Location = new System.Drawing.Point(19, 214);
            this.lblUserTraining7.Name = "lblUserTraining7";
            this.lblUserTraining7.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining7.TabIndex = 6;
            this.lblUserTraining7.Text = "label8";
            // 
            // lblUserTraining6
            // 
            this.lblUserTraining6.AutoSize = true;
            this.lblUserTraining6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUserTraining6.Location = new System.Drawing.Point(19, 186);
            this.lblUserTraining6.Name = "lblUserTraining6";
            this.lblUserTraining6.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining6.TabIndex = 5;
            this.lblUserTraining6.Text = "label8";
            // 
            // lblUserTraining5
            // 
            this.lblUserTraining5.AutoSize = true;
            this.lblUserTraining5.Location = new System.Drawing.Point(20, 159);
            this.lblUserTraining5.Name = "lblUserTraining5";
            this.lblUserTraining5.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining5.TabIndex = 4;
            this.lblUserTraining5.Text = "label8";
            // 
            // lblUserTraining4
            // 
            this.lblUserTraining4.AutoSize = true;
            this.lblUserTraining4.Location = new System.Drawing.Point(21, 133);
            this.lblUserTraining4.Name = "lblUserTraining4";
            this.lblUserTraining4.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining4.TabIndex = 3;
            this.lblUserTraining4.Text = "label8";
            // 
            // lblUserTraining3
            // 
            this.lblUserTraining3.AutoSize = true;
            this.lblUserTraining3.Location = new System.Drawing.Point(22, 108);
            this.lblUserTraining3.Name = "lblUserTraining3";
            this.lblUserTraining3.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining3.TabIndex = 2;
            this.lblUserTraining3.Text = "label8";
            // 
            // lblUserTraining2
            // 
            this.lblUserTraining2.AutoSize = true;
            this.lblUserTraining2.Location = new System.Drawing.Point(19, 56);
            this.lblUserTraining2.Name = "lblUserTraining2";
            this.lblUserTraining2.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining2.TabIndex = 1;
            this.lblUserTraining2.Text = "label8";
            // 
            // lblUserTraining1
            // 
            this.lblUserTraining1.AutoSize = true;
            this.lblUserTraining1.ForeColor = System.Drawing.Color.Red;
            this.lblUserTraining1.Location = new System.Drawing.Point(6, 30);
            this.lblUserTraining1.Name = "lblUserTraining1";
            this.lblUserTraining1.Size = new System.Drawing.Size(51, 16);
            this.lblUserTraining1.TabIndex = 0;
            this.lblUserTraining1.Text = "label8";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.button7);
            this.tabPage9.Controls.Add(this.gpbTraining2);
            this.tabPage9.Location = new System.Drawing.Point(4, 25);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(960, 715);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Training2";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.Location = new System.Drawing.Point(715, 15);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(28, 23);
            this.button7.TabIndex = 79;
            this.button7.Text = "X";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // gpbTraining2
            // 
            this.gpbTraining2.Controls.Add(this.lblUserTrnAdmit5);
            this.gpbTraining2.Controls.Add(this.lblUserTrnAdmit4);
            this.gpbTraining2.Controls.Add(this.lblUserTrnAdmit3);
            this.gpbTraining2.Controls.Add(this.lblUserTrnAdmit2);
            this.gpbTraining2.Controls.Add(this.lblUserTrnAdmit1);
            this.gpbTraining2.Controls.Add(this.lblUserTrnAdmit);
            this.gpbTraining2.Controls.Add(this.lblUserTPay);
            this.gpbTraining2.Controls.Add(this.lblUserTDoc);
            this.gpbTraining2.Controls.Add(this.lblUserTRad);
            this.gpbTraining2.Controls.Add(this.lblUserTrn12);
            this.gpbTraining2.Controls.Add(this.lblUserTrn11);
            this.gpbTraining2.Controls.Add(this.lblUserTrn10);
            this.gpbTraining2.Controls.Add(this.lblUserTrn9);
            this.gpbTraining2.Controls.Add(this.lblUserTrn8);
            this.gpbTraining2.Controls.Add(this.lblUserTrn7);
            this.gpbTraining2.Controls.Add(this.lblUserTrn6);
            this.gpbTraining2.Controls.Add(this.lblUserTrn5);
            this.gpbTraining2.Controls.Add(this.lblUserTrn4);
            this.gpbTraining2.Controls.Add(this.lblUserTrn3);
            this.gpbTraining2.Controls.Add(this.lblUserTrn2);
            this.gpbTraining2.Controls.Add(this.lblUserTrn1);
            this.gpbTraining2.Location = new System.Drawing.Point(24, 15);
            this.gpbTraining2.Name = "gpbTraining2";
            this.gpbTraining2.Size = new System.Drawing.Size(671, 677);
            this.gpbTraining2.TabIndex = 0;
            this.gpbTraining2.TabStop = false;
            this.gpbTraining2.Text = "UserTraining2";
            // 
            // lblUserTrnAdmit5
            // 
            this.lblUserTrnAdmit5.AutoSize = true;
            this.lblUserTrnAdmit5.Location = new System.Drawing.Point(19, 345);
            this.lblUserTrnAdmit5.Name = "lblUserTrnAdmit5";
            this.lblUserTrnAdmit5.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrnAdmit5.TabIndex = 20;
            this.lblUserTrnAdmit5.Text = "label9";
            // 
            // lblUserTrnAdmit4
            // 
            this.lblUserTrnAdmit4.AutoSize = true;
            this.lblUserTrnAdmit4.Location = new System.Drawing.Point(19, 296);
            this.lblUserTrnAdmit4.Name = "lblUserTrnAdmit4";
            this.lblUserTrnAdmit4.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrnAdmit4.TabIndex = 19;
            this.lblUserTrnAdmit4.Text = "label8";
            // 
            // lblUserTrnAdmit3
            // 
            this.lblUserTrnAdmit3.AutoSize = true;
            this.lblUserTrnAdmit3.Location = new System.Drawing.Point(19, 390);
            this.lblUserTrnAdmit3.Name = "lblUserTrnAdmit3";
            this.lblUserTrnAdmit3.Size = new System.Drawing.Size(59, 16);
            this.lblUserTrnAdmit3.TabIndex = 18;
            this.lblUserTrnAdmit3.Text = "label11";
            // 
            // lblUserTrnAdmit2
            // 
            this.lblUserTrnAdmit2.AutoSize = true;
            this.lblUserTrnAdmit2.Location = new System.Drawing.Point(19, 366);
            this.lblUserTrnAdmit2.Name = "lblUserTrnAdmit2";
            this.lblUserTrnAdmit2.Size = new System.Drawing.Size(59, 16);
            this.lblUserTrnAdmit2.TabIndex = 17;
            this.lblUserTrnAdmit2.Text = "label10";
            // 
            // lblUserTrnAdmit1
            // 
            this.lblUserTrnAdmit1.AutoSize = true;
            this.lblUserTrnAdmit1.Location = new System.Drawing.Point(19, 322);
            this.lblUserTrnAdmit1.Name = "lblUserTrnAdmit1";
            this.lblUserTrnAdmit1.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrnAdmit1.TabIndex = 16;
            this.lblUserTrnAdmit1.Text = "label9";
            // 
            // lblUserTrnAdmit
            // 
            this.lblUserTrnAdmit.AutoSize = true;
            this.lblUserTrnAdmit.ForeColor = System.Drawing.Color.Red;
            this.lblUserTrnAdmit.Location = new System.Drawing.Point(6, 266);
            this.lblUserTrnAdmit.Name = "lblUserTrnAdmit";
            this.lblUserTrnAdmit.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrnAdmit.TabIndex = 15;
            this.lblUserTrnAdmit.Text = "label8";
            // 
            // lblUserTPay
            // 
            this.lblUserTPay.AutoSize = true;
            this.lblUserTPay.ForeColor = System.Drawing.Color.Red;
            this.lblUserTPay.Location = new System.Drawing.Point(6, 422);
            this.lblUserTPay.Name = "lblUserTPay";
            this.lblUserTPay.Size = new System.Drawing.Size(51, 16);
            this.lblUserTPay.TabIndex = 14;
            this.lblUserTPay.Text = "label8";
            // 
            // lblUserTDoc
            // 
            this.lblUserTDoc.AutoSize = true;
            this.lblUserTDoc.ForeColor = System.Drawing.Color.Red;
            this.lblUserTDoc.Location = new System.Drawing.Point(6, 136);
            this.lblUserTDoc.Name = "lblUserTDoc";
            this.lblUserTDoc.Size = new System.Drawing.Size(51, 16);
            this.lblUserTDoc.TabIndex = 13;
            this.lblUserTDoc.Text = "label8";
            // 
            // lblUserTRad
            // 
            this.lblUserTRad.AutoSize = true;
            this.lblUserTRad.ForeColor = System.Drawing.Color.Red;
            this.lblUserTRad.Location = new System.Drawing.Point(6, 18);
            this.lblUserTRad.Name = "lblUserTRad";
            this.lblUserTRad.Size = new System.Drawing.Size(51, 16);
            this.lblUserTRad.TabIndex = 12;
            this.lblUserTRad.Text = "label8";
            // 
            // lblUserTrn12
            // 
            this.lblUserTrn12.AutoSize = true;
            this.lblUserTrn12.ForeColor = System.Drawing.Color.Black;
            this.lblUserTrn12.Location = new System.Drawing.Point(19, 541);
            this.lblUserTrn12.Name = "lblUserTrn12";
            this.lblUserTrn12.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn12.TabIndex = 11;
            this.lblUserTrn12.Text = "label8";
            // 
            // lblUserTrn11
            // 
            this.lblUserTrn11.AutoSize = true;
            this.lblUserTrn11.Location = new System.Drawing.Point(19, 508);
            this.lblUserTrn11.Name = "lblUserTrn11";
            this.lblUserTrn11.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn11.TabIndex = 10;
            this.lblUserTrn11.Text = "label8";
            // 
            // lblUserTrn10
            // 
            this.lblUserTrn10.AutoSize = true;
            this.lblUserTrn10.Location = new System.Drawing.Point(19, 476);
            this.lblUserTrn10.Name = "lblUserTrn10";
            this.lblUserTrn10.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn10.TabIndex = 9;
            this.lblUserTrn10.Text = "label8";
            // 
            // lblUserTrn9
            // 
            this.lblUserTrn9.AutoSize = true;
            this.lblUserTrn9.Location = new System.Drawing.Point(19, 449);
            this.lblUserTrn9.Name = "lblUserTrn9";
            this.lblUserTrn9.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn9.TabIndex = 8;
            this.lblUserTrn9.Text = "label8";
            // 
            // lblUserTrn8
            // 
            this.lblUserTrn8.AutoSize = true;
            this.lblUserTrn8.Location = new System.Drawing.Point(19, 239);
            this.lblUserTrn8.Name = "lblUserTrn8";
            this.lblUserTrn8.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn8.TabIndex = 7;
            this.lblUserTrn8.Text = "label8";
            // 
            // lblUserTrn7
            // 
            this.lblUserTrn7.AutoSize = true;
            this.lblUserTrn7.Location = new System.Drawing.Point(19, 216);
            this.lblUserTrn7.Name = "lblUserTrn7";
            this.lblUserTrn7.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn7.TabIndex = 6;
            this.lblUserTrn7.Text = "label8";
            // 
            // lblUserTrn6
            // 
            this.lblUserTrn6.AutoSize = true;
            this.lblUserTrn6.Location = new System.Drawing.Point(19, 187);
            this.lblUserTrn6.Name = "lblUserTrn6";
            this.lblUserTrn6.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn6.TabIndex = 5;
            this.lblUserTrn6.Text = "label8";
            // 
            // lblUserTrn5
            // 
            this.lblUserTrn5.AutoSize = true;
            this.lblUserTrn5.Location = new System.Drawing.Point(19, 161);
            this.lblUserTrn5.Name = "lblUserTrn5";
            this.lblUserTrn5.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn5.TabIndex = 4;
            this.lblUserTrn5.Text = "label8";
            // 
            // lblUserTrn4
            // 
            this.lblUserTrn4.AutoSize = true;
            this.lblUserTrn4.Location = new System.Drawing.Point(19, 112);
            this.lblUserTrn4.Name = "lblUserTrn4";
            this.lblUserTrn4.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn4.TabIndex = 3;
            this.lblUserTrn4.Text = "label8";
            // 
            // lblUserTrn3
            // 
            this.lblUserTrn3.AutoSize = true;
            this.lblUserTrn3.Location = new System.Drawing.Point(19, 88);
            this.lblUserTrn3.Name = "lblUserTrn3";
            this.lblUserTrn3.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn3.TabIndex = 2;
            this.lblUserTrn3.Text = "label8";
            // 
            // lblUserTrn2
            // 
            this.lblUserTrn2.AutoSize = true;
            this.lblUserTrn2.Location = new System.Drawing.Point(19, 66);
            this.lblUserTrn2.Name = "lblUserTrn2";
            this.lblUserTrn2.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn2.TabIndex = 1;
            this.lblUserTrn2.Text = "label8";
            // 
            // lblUserTrn1
            // 
            this.lblUserTrn1.AutoSize = true;
            this.lblUserTrn1.Location = new System.Drawing.Point(19, 43);
            this.lblUserTrn1.Name = "lblUserTrn1";
            this.lblUserTrn1.Size = new System.Drawing.Size(51, 16);
            this.lblUserTrn1.TabIndex = 0;
            this.lblUserTrn1.Text = "label8";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.button8);
            this.tabPage10.Controls.Add(this.gpbTraining3);
            this.tabPage10.Location = new System.Drawing.Point(4, 25);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(960, 715);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "Training3";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.Location = new System.Drawing.Point(806, 17);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(28, 23);
            this.button8.TabIndex = 79;
            this.button8.Text = "X";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // gpbTraining3
            // 
            this.gpbTraining3.Controls.Add(this.lblTPres2);
            this.gpbTraining3.Controls.Add(this.lblTPres1);
            this.gpbTraining3.Controls.Add(this.lblTPres);
            this.gpbTraining3.Controls.Add(this.lblTConsult2);
            this.gpbTraining3.Controls.Add(this.lblTConsult1);
            this.gpbTraining3.Controls.Add(this.lblTConsult);
            this.gpbTraining3.Controls.Add(this.lblUserT14);
            this.gpbTraining3.Controls.Add(this.lblUserT13);
            this.gpbTraining3.Controls.Add(this.lblUserT12);
            this.gpbTraining3.Controls.Add(this.lblUserT11);
            this.gpbTraining3.Controls.Add(this.lblUserT8);
            this.gpbTraining3.Controls.Add(this.lblUserT10);
            this.gpbTraining3.Controls.Add(this.lblUserT9);
            this.gpbTraining3.Controls.Add(this.lblUserT7);
            this.gpbTraining3.Controls.Add(this.lblUserT6);
            this.gpbTraining3.Controls.Add(this.lblUserT5);
            this.gpbTraining3.Controls.Add(this.lblUserT4);
            this.gpbTraining3.Controls.Add(this.lblUserT3);
            this.gpbTraining3.Controls.Add(this.lblUserT2);
            this.gpbTraining3.Controls.Add(this.lblUserT1);
            this.gpbTraining3.Location = new System.Drawing.Point(8, 6);
            this.gpbTraining3.Name = "gpbTraining3";
            this.gpbTraining3.Size = new System.Drawing.Size(498, 640);
            this.gpbTraining3.TabIndex = 0;
            this.gpbTraining3.TabStop = false;
            this.gpbTraining3.Text = "UserTraining3 Reports";
            // 
            // lblTPres2
            // 
            this.lblTPres2.AutoSize = true;
            this.lblTPres2.Location = new System.Drawing.Point(27, 262);
            this.lblTPres2.Name = "lblTPres2";
            this.lblTPres2.Size = new System.Drawing.Size(51, 16);
            this.lblTPres2.TabIndex = 19;
            this.lblTPres2.Text = "label9";
            // 
            // lblTPres1
            // 
            this.lblTPres1.AutoSize = true;
            this.lblTPres1.Location = new System.Drawing.Point(27, 233);
            this.lblTPres1.Name = "lblTPres1";
            this.lblTPres1.Size = new System.Drawing.Size(51, 16);
            this.lblTPres1.TabIndex = 18;
            this.lblTPres1.Text = "label8";
            // 
            // lblTPres
            // 
            this.lblTPres.AutoSize = true;
            this.lblTPres.ForeColor = System.Drawing.Color.Red;
            this.lblTPres.Location = new System.Drawing.Point(6, 207);
            this.lblTPres.Name = "lblTPres";
            this.lblTPres.Size = new System.Drawing.Size(51, 16);
            this.lblTPres.TabIndex = 17;
            this.lblTPres.Text = "label8";
            // 
            // lblTConsult2
            // 
            this.lblTConsult2.AutoSize = true;
            this.lblTConsult2.Location = new System.Drawing.Point(27, 178);
            this.lblTConsult2.Name = "lblTConsult2";
            this.lblTConsult2.Size = new System.Drawing.Size(51, 16);
            this.lblTConsult2.TabIndex = 16;
            this.lblTConsult2.Text = "label8";
            // 
            // lblTConsult1
            // 
            this.lblTConsult1.AutoSize = true;
            this.lblTConsult1.Location = new System.Drawing.Point(27, 149);
            this.lblTConsult1.Name = "lblTConsult1";
            this.lblTConsult1.Size = new System.Drawing.Size(51, 16);
            this.lblTConsult1.TabIndex = 15;
            this.lblTConsult1.Text = "label8";
            // 
            // lblTConsult
            // 
            this.lblTConsult.AutoSize = true;
            this.lblTConsult.ForeColor = System.Drawing.Color.Red;
            this.lblTConsult.Location = new System.Drawing.Point(6, 123);
            this.lblTConsult.Name = "lblTConsult";
            this.lblTConsult.Size = new System.Drawing.Size(51, 16);
            this.lblTConsult.TabIndex = 14;
            this.lblTConsult.Text = "label8";
            // 
            // lblUserT14
            // 
            this.lblUserT14.AutoSize = true;
            this.lblUserT14.Location = new System.Drawing.Point(27, 551);
            this.lblUserT14.Name = "lblUserT14";
            this.lblUserT14.Size = new System.Drawing.Size(51, 16);
            this.lblUserT14.TabIndex = 13;
            this.lblUserT14.Text = "label8";
            // 
            // lblUserT13
            // 
            this.lblUserT13.AutoSize = true;
            this.lblUserT13.Location = new System.Drawing.Point(27, 523);
            this.lblUserT13.Name = "lblUserT13";
            this.lblUserT13.Size = new System.Drawing.Size(51, 16);
            this.lblUserT13.TabIndex = 12;
            this.lblUserT13.Text = "label8";
            // 
            // lblUserT12
            // 
            this.lblUserT12.AutoSize = true;
            this.lblUserT12.ForeColor = System.Drawing.Color.Red;
            this.lblUserT12.Location = new System.Drawing.Point(6, 493);
            this.lblUserT12.Name = "lblUserT12";
            this.lblUserT12.Size = new System.Drawing.Size(51, 16);
            this.lblUserT12.TabIndex = 11;
            this.lblUserT12.Text = "label9";
            // 
            // lblUserT11
            // 
            this.lblUserT11.AutoSize = true;
            this.lblUserT11.Location = new System.Drawing.Point(27, 465);
            this.lblUserT11.Name = "lblUserT11";
            this.lblUserT11.Size = new System.Drawing.Size(51, 16);
            this.lblUserT11.TabIndex = 10;
            this.lblUserT11.Text = "label8";
            // 
            // lblUserT8
            // 
            this.lblUserT8.AutoSize = true;
            this.lblUserT8.Location = new System.Drawing.Point(27, 369);
            this.lblUserT8.Name = "lblUserT8";
            this.lblUserT8.Size = new System.Drawing.Size(51, 16);
            this.lblUserT8.TabIndex = 9;
            this.lblUserT8.Text = "label8";
            // 
            // lblUserT10
            // 
            this.lblUserT10.AutoSize = true;
            this.lblUserT10.Location = new System.Drawing.Point(27, 432);
            this.lblUserT10.Name = "lblUserT10";
            this.lblUserT10.Size = new System.Drawing.Size(51, 16);
            this.lblUserT10.TabIndex = 8;
            this.lblUserT10.Text = "label9";
            // 
            // lblUserT9
            // 
            this.lblUserT9.AutoSize = true;
            this.lblUserT9.ForeColor = System.Drawing.Color.Red;
            this.lblUserT9.Location = new System.Drawing.Point(6, 401);
            this.lblUserT9.Name = "lblUserT9";
            this.lblUserT9.Size = new System.Drawing.Size(51, 16);
            this.lblUserT9.TabIndex = 7;
            this.lblUserT9.Text = "label8";
            // 
            // lblUserT7
            // 
            this.lblUserT7.AutoSize = true;
            this.lblUserT7.Location = new System.Drawing.Point(27, 340);
            this.lblUserT7.Name = "lblUserT7";
            this.lblUserT7.Size = new System.Drawing.Size(51, 16);
            this.lblUserT7.TabIndex = 6;
            this.lblUserT7.Text = "label8";
            // 
            // lblUserT6
            // 
            this.lblUserT6.AutoSize = true;
            this.lblUserT6.Location = new System.Drawing.Point(27, 313);
            this.lblUserT6.Name = "lblUserT6";
            this.lblUserT6.Size = new System.Drawing.Size(51, 16);
            this.lblUserT6.TabIndex = 5;
            this.lblUserT6.Text = "label8";
            // 
            // lblUserT5
            // 
            this.lblUserT5.AutoSize = true;
            this.lblUserT5.ForeColor = System.Drawing.Color.Red;
            this.lblUserT5.Location = new System.Drawing.Point(6, 288);
            this.lblUserT5.Name = "lblUserT5";
            this.lblUserT5.Size = new System.Drawing.Size(51, 16);
            this.lblUserT5.TabIndex = 4;
            this.lblUserT5.Text = "label8";
            // 
            // lblUserT4
            // 
            this.lblUserT4.AutoSize = true;
            this.lblUserT4.Location = new System.Drawing.Point(27, 97);
            this.lblUserT4.Name = "lblUserT4";
            this.lblUserT4.Size = new System.Drawing.Size(51, 16);
            this.lblUserT4.TabIndex = 3;
            this.lblUserT4.Text = "label8";
            // 
            // lblUserT3
            // 
            this.lblUserT3.AutoSize = true;
            this.lblUserT3.Location = new System.Drawing.Point(27, 70);
            this.lblUserT3.Name = "lblUserT3";
            this.lblUserT3.Size = new System.Drawing.Size(51, 16);
            this.lblUserT3.TabIndex = 2;
            this.lblUserT3.Text = "label8";
            // 
            // lblUserT2
            // 
            this.lblUserT2.AutoSize = true;
            this.lblUserT2.Location = new System.Drawing.Point(27, 44);
            this.lblUserT2.Name = "lblUserT2";
            this.lblUserT2.Size = new System.Drawing.Size(51, 16);
            this.lblUserT2.TabIndex = 1;
            this.lblUserT2.Text = "label8";
            // 
            // lblUserT1
            // 
            this.lblUserT1.AutoSize = true;
            this.lblUserT1.ForeColor = System.Drawing.Color.Red;
            this.lblUserT1.Location = new System.Drawing.Point(6, 18);
            this.lblUserT1.Name = "lblUserT1";
            this.lblUserT1.Size = new System.Drawing.Size(51, 16);
            this.lblUserT1.TabIndex = 0;
            this.lblUserT1.Text = "label8";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.button9);
            this.tabPage11.Controls.Add(this.gpbInsurance);
            this.tabPage11.Location = new System.Drawing.Point(4, 25);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(960, 715);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "Insurance";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.Location = new System.Drawing.Point(767, 42);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(28, 23);
            this.button9.TabIndex = 83;
            this.button9.Text = "X";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // gpbInsurance
            // 
            this.gpbInsurance.Controls.Add(this.lblInsurance14);
            this.gpbInsurance.Controls.Add(this.lblInsurance13);
            this.gpbInsurance.Controls.Add(this.lblInsurance12);
            this.gpbInsurance.Controls.Add(this.lblInsurance10);
            this.gpbInsurance.Controls.Add(this.lblInsurance9);
            this.gpbInsurance.Controls.Add(this.lblInsuranceRate1);
            this.gpbInsurance.Controls.Add(this.lblInsuranceRate);
            this.gpbInsurance.Controls.Add(this.lblInsurance8);
            this.gpbInsurance.Controls.Add(this.lblInsurance7);
            this.gpbInsurance.Controls.Add(this.lblInsurance6);
            this.gpbInsurance.Controls.Add(this.lblInsurance5);
            this.gpbInsurance.Controls.Add(this.lblInsurance4);
            this.gpbInsurance.Controls.Add(this.lblInsurance3);
            this.gpbInsurance.Controls.Add(this.lblInsurance2);
            this.gpbInsurance.Controls.Add(this.lblInsurance1);
            this.gpbInsurance.Location = new System.Drawing.Point(8, 18);
            this.gpbInsurance.Name = "gpbInsurance";
            this.gpbInsurance.Size = new System.Drawing.Size(753, 598);
            this.gpbInsurance.TabIndex = 0;
            this.gpbInsurance.TabStop = false;
            this.gpbInsurance.Text = "Insurance";
            // 
            // lblInsurance14
            // 
            this.lblInsurance14.AutoSize = true;
            this.lblInsurance14.Location = new System.Drawing.Point(53, 476);
            this.lblInsurance14.Name = "lblInsurance14";
            this.lblInsurance14.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance14.TabIndex = 16;
            this.lblInsurance14.Text = "label8";
            // 
            // lblInsurance13
            // 
            this.lblInsurance13.AutoSize = true;
            this.lblInsurance13.Location = new System.Drawing.Point(53, 447);
            this.lblInsurance13.Name = "lblInsurance13";
            this.lblInsurance13.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance13.TabIndex = 15;
            this.lblInsurance13.Text = "label8";
            // 
            // lblInsurance12
            // 
            this.lblInsurance12.AutoSize = true;
            this.lblInsurance12.Location = new System.Drawing.Point(53, 418);
            this.lblInsurance12.Name = "lblInsurance12";
            this.lblInsurance12.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance12.TabIndex = 14;
            this.lblInsurance12.Text = "label8";
            // 
            // lblInsurance10
            // 
            this.lblInsurance10.AutoSize = true;
            this.lblInsurance10.Location = new System.Drawing.Point(29, 382);
            this.lblInsurance10.Name = "lblInsurance10";
            this.lblInsurance10.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance10.TabIndex = 12;
            this.lblInsurance10.Text = "label8";
            // 
            // lblInsurance9
            // 
            this.lblInsurance9.AutoSize = true;
            this.lblInsurance9.ForeColor = System.Drawing.Color.Red;
            this.lblInsurance9.Location = new System.Drawing.Point(6, 345);
            this.lblInsurance9.Name = "lblInsurance9";
            this.lblInsurance9.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance9.TabIndex = 11;
            this.lblInsurance9.Text = "label8";
            // 
            // lblInsuranceRate1
            // 
            this.lblInsuranceRate1.AutoSize = true;
            this.lblInsuranceRate1.Location = new System.Drawing.Point(29, 171);
            this.lblInsuranceRate1.Name = "lblInsuranceRate1";
            this.lblInsuranceRate1.Size = new System.Drawing.Size(51, 16);
            this.lblInsuranceRate1.TabIndex = 10;
            this.lblInsuranceRate1.Text = "label8";
            // 
            // lblInsuranceRate
            // 
            this.lblInsuranceRate.AutoSize = true;
            this.lblInsuranceRate.Location = new System.Drawing.Point(29, 143);
            this.lblInsuranceRate.Name = "lblInsuranceRate";
            this.lblInsuranceRate.Size = new System.Drawing.Size(51, 16);
            this.lblInsuranceRate.TabIndex = 9;
            this.lblInsuranceRate.Text = "label8";
            // 
            // lblInsurance8
            // 
            this.lblInsurance8.AutoSize = true;
            this.lblInsurance8.Location = new System.Drawing.Point(53, 304);
            this.lblInsurance8.Name = "lblInsurance8";
            this.lblInsurance8.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance8.TabIndex = 8;
            this.lblInsurance8.Text = "label8";
            // 
            // lblInsurance7
            // 
            this.lblInsurance7.AutoSize = true;
            this.lblInsurance7.Location = new System.Drawing.Point(53, 274);
            this.lblInsurance7.Name = "lblInsurance7";
            this.lblInsurance7.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance7.TabIndex = 7;
            this.lblInsurance7.Text = "label8";
            // 
            // lblInsurance6
            // 
            this.lblInsurance6.AutoSize = true;
            this.lblInsurance6.ForeColor = System.Drawing.Color.Red;
            this.lblInsurance6.Location = new System.Drawing.Point(6, 242);
            this.lblInsurance6.Name = "lblInsurance6";
            this.lblInsurance6.Size = new System.Drawing.Size(59, 16);
            this.lblInsurance6.TabIndex = 6;
            this.lblInsurance6.Text = "label10";
            // 
            // lblInsurance5
            // 
            this.lblInsurance5.AutoSize = true;
            this.lblInsurance5.Location = new System.Drawing.Point(53, 211);
            this.lblInsurance5.Name = "lblInsurance5";
            this.lblInsurance5.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance5.TabIndex = 5;
            this.lblInsurance5.Text = "label9";
            // 
            // lblInsurance4
            // 
            this.lblInsurance4.AutoSize = true;
            this.lblInsurance4.ForeColor = System.Drawing.Color.Red;
            this.lblInsurance4.Location = new System.Drawing.Point(6, 113);
            this.lblInsurance4.Name = "lblInsurance4";
            this.lblInsurance4.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance4.TabIndex = 4;
            this.lblInsurance4.Text = "label8";
            // 
            // lblInsurance3
            // 
            this.lblInsurance3.AutoSize = true;
            this.lblInsurance3.Location = new System.Drawing.Point(53, 83);
            this.lblInsurance3.Name = "lblInsurance3";
            this.lblInsurance3.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance3.TabIndex = 3;
            this.lblInsurance3.Text = "label8";
            // 
            // lblInsurance2
            // 
            this.lblInsurance2.AutoSize = true;
            this.lblInsurance2.Location = new System.Drawing.Point(53, 56);
            this.lblInsurance2.Name = "lblInsurance2";
            this.lblInsurance2.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance2.TabIndex = 1;
            this.lblInsurance2.Text = "label8";
            // 
            // lblInsurance1
            // 
            this.lblInsurance1.AutoSize = true;
            this.lblInsurance1.ForeColor = System.Drawing.Color.Red;
            this.lblInsurance1.Location = new System.Drawing.Point(6, 28);
            this.lblInsurance1.Name = "lblInsurance1";
            this.lblInsurance1.Size = new System.Drawing.Size(51, 16);
            this.lblInsurance1.TabIndex = 0;
            this.lblInsurance1.Text = "label8";
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(923, 12);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(28, 23);
            this.button5.TabIndex = 79;
            this.button5.Text = "X";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "ServiceSub";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(34, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "ServiceRepot";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(101, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "LabSub";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(34, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "LabRepot";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(101, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "HistorySub";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(34, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "PatientHistory";
            // 
            // hospitalHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.ClientSize = new System.Drawing.Size(968, 744);
            this.Controls.Add(this.tabControl1);
            this.Name = "hospitalHelp";
            this.Text = "Help?";
            this.Load += new System.EventHandler(this.hospitalHelp_Load);
            this.gpb1.ResumeLayout(false);
            this.gpb1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gpb2.ResumeLayout(false);
            this.gpb2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.gpb3.ResumeLayout(false);
            this.gpb3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.gpb4.ResumeLayout(false);
            this.gpb4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.gpb6.ResumeLayout(false);
            this.gpb6.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.gpb7.ResumeLayout(false);
            this.gpb7.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.gpb5.ResumeLayout(false);
            this.gpb5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.gpbTraining.ResumeLayout(false);
            this.gpbTraining.PerformLayout();
            this.gpbTraining1.ResumeLayout(false);
            this.gpbTraining1.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.gpbTraining2.ResumeLayout(false);
            this.gpbTraining2.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.gpbTraining3.ResumeLayout(false);
            this.gpbTraining3.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.gpbInsurance.ResumeLayout(false);
            this.gpbInsurance.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
        
		/// <summary>
		/// Runs once when the form loads. It reads the two registry flags, prepares cmdR, and
		/// writes the instructions for every tab. It creates each LinkLabel next to its label and
		/// subscribes it to lnk_Click. It then loads the errors grid and, when the hospital flag is
		/// "0", trims the tab set down to the store and errors pages.
		/// </summary>
		private void hospitalHelp_Load(object sender, System.EventArgs e)
		{
            // Both flags start as "0". If either registry lookup throws, they keep that value. The
            // window then behaves as a non-hospital install: store wording on the fourth tab, and
            // nine tabs removed.
            string strPHFlag = "0", strMSFlag="0";
            // A fresh command replaces the field's initial one. lnk_Click depends on the
            // Connection and CommandType set in the next two lines. That is safe to rely on
            // because every link is created further down in this method, so no link can be clicked
            // before these settings are in place.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            // With StoredProcedure set, each CommandText assigned later is treated as a procedure
            // name, and parameters are bound by name.
            cmdR.CommandType = CommandType.StoredProcedure;

            // One try covers both lookups and the empty catch swallows any failure. If the first
            // lookup throws, the second never runs, and both flags remain "0".
            try
            {
                // Reads entryValue from registryTable for the row whose fentry is 'hospital'. Only
                // an exact "0" later removes the hospital tabs; any other returned text keeps all
                // eleven pages.
                strPHFlag = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='hospital'");
                // The medical-store flag. Only an exact "1" selects the pharmacy wording at the
                // branch further down; anything else falls to the store wording.
                strMSFlag = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='medicalStore'");
            }
            catch (Exception) { }
            
            // Each label's text is set before the matching link is placed. The link's position is
            // read from the label's Left, Width, Top and Height at that moment, so the link
            // follows whatever size the label reports after its new text.
            this.lblHelp.Text = " Get a Doctor to Consultation page:\n\n";
            lblHelp1.Text = "Step  (1)   Add his/her Name into Employee List: HR Management --> ";
            // This block shows the pattern used for most links. Create the LinkLabel, give it a
            // fixed size, place it, add it to the same group box as its label, and subscribe it to
            // lnk_Click.
            lnkNewEmployee =  new System.Windows.Forms.LinkLabel();
            lnkNewEmployee.Text = "New Employee";
            lnkNewEmployee.Size = new Size(150, 20);
            // The link starts at the label's right edge and sits 15 pixels above the label's
            // bottom. With the designer's 15-pixel height for lblHelp1 at Top 50, Y = 50 + 15 - 15
            // = 50, the label's own top line.
            lnkNewEmployee.Location = new Point(lblHelp1.Left + lblHelp1.Width, lblHelp1.Top + lblHelp1.Height - 15);
            gpb1.Controls.Add(lnkNewEmployee);
            // Every link created in this method subscribes to the same handler. lnk_Click tells
            // them apart only by comparing sender with the fields.
            lnkNewEmployee.Click += new EventHandler(lnk_Click);

            // The embedded "\n" breaks make this AutoSize label span several lines. The next
            // step's label is placed by the designer, not from this label's height.
            lblHelpSub.Text = "Type FirstName,Select Designation as Doctor\n   Select Department as Medical then Click (OK) \n ";
            this.lblHelp2.Text = "(2)   Add his/her consultation details:  HR Management --> ";
            lnkConsultation = new System.Windows.Forms.LinkLabel();
            lnkConsultation.Text = "Doctors Management";
            lnkConsultation.Size = new Size(200, 20);
            lnkConsultation.Location = new Point(lblHelp2.Left + lblHelp2.Width, lblHelp2.Top + lblHelp2.Height-15);
            gpb1.Controls.Add(lnkConsultation);
            lnkConsultation.Click += new EventHandler(lnk_Click);

            // The sub-lines for steps 2 to 4 only point the reader to the help on the target page
            // and get no link of their own.
            lblhelp2sub.Text = "[See Help given in the page] ";
            lblHelp3.Text = "(3) [Optional]  Create user account for the doctor:  HR Management --> ";
            lnkAccount = new System.Windows.Forms.LinkLabel();
            lnkAccount.Text = "User Management";
            lnkAccount.Size = new Size(150, 20);
            lnkAccount.Location = new Point(lblHelp3.Left + lblHelp3.Width, lblHelp3.Top + lblHelp3.Height - 15);
            gpb1.Controls.Add(lnkAccount);
            lnkAccount.Click += new EventHandler(lnk_Click);

            lblhelp3sub.Text = " [See Help given in the page] ";
            lblHelp4.Text = "(4) [Optional] Grant Permission to doctor to access pages:  HR Management --> ";
            lnkPermission = new System.Windows.Forms.LinkLabel();
            lnkPermission.Text = "Permission Settings";
            lnkPermission.Size = new Size(200, 20);
            lnkPermission.Location = new Point(lblHelp4.Left + lblHelp4.Width, lblHelp4.Top + lblHelp4.Height - 15);
            gpb1.Controls.Add(lnkPermission);
            lnkPermission.Click += new EventHandler(lnk_Click);

            lblhelp4sub.Text = " [See Help given in the page] ";
            lblHelp5.Text = "(5)   Add his/her name in Duty Register:  Duty Register --> ";
            lnkDuty = new System.Windows.Forms.LinkLabel();
            lnkDuty.Text = "Duty Regiser Bulk";
            lnkDuty.Size = new Size(200, 20);
            lnkDuty.Location = new Point(lblHelp5.Left + lblHelp5.Width, lblHelp5.Top + lblHelp5.Height - 15);
            gpb1.Controls.Add(lnkDuty);
            lnkDuty.Click += new EventHandler(lnk_Click);

            // Trailing "\n\n" adds two blank lines under this AutoSize label inside gpb1.
            lblHelp6.Text = "Select Doctor under Designation then Select Name, Click All(Y) then (OK) \n\n";
            // Starts the patient-registration steps in the lower half of gpb1. The red "How to
            // Register a patient ?" heading above them comes from the designer's label1.
            lblPatient1.Text = "Step   (1)   Registration -->  ";
            lnkRegistration = new System.Windows.Forms.LinkLabel();
            lnkRegistration.Text = "New Registration";
            lnkRegistration.Size = new Size(200, 20);
            lnkRegistration.Location = new Point(lblPatient1.Left + lblPatient1.Width, lblPatient1.Top + lblPatient1.Height - 15);
            gpb1.Controls.Add(lnkRegistration);
            lnkRegistration.Click += new EventHandler(lnk_Click);

            // Three explicit line breaks make this a multi-line label under lblPatient1. Its
            // designer position at Y 430 keeps it below the step line.
            lblPatient1sub.Text = "Select Department[General Medicine/Dental/ENT etc.....]  then\nSelect Main Consulting Doctor(If above Doctor is in the Department then\nHis/Her Name will Appear there)  then Click(OK)\n  ";
            // The leading "\n" makes the label's first line blank, so its visible text starts one
            // line lower than its designer Top.
            lblLogOn.Text = "\n   (2)   LogOn the Doctor to the Consulation Page  ";
            lbl7Sub1.Text = "(i) Login";
            lbl7Sub2.Text = "(2)";
            // This link is placed beside lbl7Sub2, whose text is "(2)", not beside lblLogOn. The
            // Consulting Room link therefore lands after the second sub-step.
            lnkDoctorCosltn = new System.Windows.Forms.LinkLabel();
            lnkDoctorCosltn.Text = "Consulting Room";
            lnkDoctorCosltn.Size = new Size(200, 20);
            lnkDoctorCosltn.Location = new Point(lbl7Sub2.Left + lbl7Sub2.Width, lbl7Sub2.Top + lbl7Sub2.Height - 15);
            gpb1.Controls.Add(lnkDoctorCosltn);
            lnkDoctorCosltn.Click += new EventHandler(lnk_Click);

            // The complaint and diagnosis instructions start here and go into gpb2 on the Service
            // Request tab, not gpb1.
            lblHelpC.Text = " How to add Complaints/Diagnosis to Dept/Doctor:\n";
            lblHelpC1.Text = " Step (1)  To Add New Complaints: Doctors Room --> ";
            lnkNewComplaint = new System.Windows.Forms.LinkLabel();
            lnkNewComplaint.Text = "New Complaints";
            lnkNewComplaint.Size = new Size(150, 20);
            lnkNewComplaint.Location = new Point(lblHelpC1.Left + lblHelpC1.Width, lblHelpC1.Top + lblHelpC1.Height - 15);
            gpb2.Controls.Add(lnkNewComplaint);
            lnkNewComplaint.Click += new EventHandler(lnk_Click);

           
            // The leading space and "(2)" continue the numbering started by lblHelpC1 "Step (1)".
            lblHelpC2.Text = " (2)  To Add Existing Complaints to Dept: Doctors Room -->";
            lnkComplaintInDept = new System.Windows.Forms.LinkLabel();
            lnkComplaintInDept.Text = "Complaints [In Dept]";
            lnkComplaintInDept.Size = new Size(150, 20);
            lnkComplaintInDept.Location = new Point(lblHelpC2.Left + lblHelpC2.Width, lblHelpC2.Top + lblHelpC2.Height - 15);
            gpb2.Controls.Add(lnkComplaintInDept);
            lnkComplaintInDept.Click += new EventHandler(lnk_Click);

            // Starts a single line of three links chained one after another. Only the first is
            // placed from a label, lblNote. The next two are placed from the previous link.
            lblNote.Text = "[Note: Similar way (1) Add New";
            lnkClinicalFindings = new System.Windows.Forms.LinkLabel();
            lnkClinicalFindings.Text = "Clinical Findings";
            lnkClinicalFindings.Size = new Size(125, 20);
            lnkClinicalFindings.Location = new Point(lblNote.Left + lblNote.Width, lblNote.Top + lblNote.Height - 15);
            gpb2.Controls.Add(lnkClinicalFindings);
            lnkClinicalFindings.Click += new EventHandler(lnk_Click);

            lnkPatientHistory =  new System.Windows.Forms.LinkLabel();
            lnkPatientHistory.Text = "Patient History";
            lnkPatientHistory.Size = new Size(115, 20);
            // Chaining from the previous link uses a 20-pixel offset because each link has Height
            // 20. For lnkClinicalFindings at Top T, Y = T + 20 - 20 = T, so all three links share
            // one row. X advances by each link's fixed width, 125 here.
            lnkPatientHistory.Location = new Point(lnkClinicalFindings.Left + lnkClinicalFindings.Width, lnkClinicalFindings.Top + lnkClinicalFindings.Height - 20);
            gpb2.Controls.Add(lnkPatientHistory);
            lnkPatientHistory.Click += new EventHandler(lnk_Click);

            lnkDiagnosis = new System.Windows.Forms.LinkLabel();
            lnkDiagnosis.Text = "Provisional Diagnosis";
            lnkDiagnosis.Size = new Size(200, 20);
            // Continues the same row. X is lnkPatientHistory.Left plus its width of 115, and Y
            // equals its Top.
            lnkDiagnosis.Location = new Point(lnkPatientHistory.Left + lnkPatientHistory.Width, lnkPatientHistory.Top + lnkPatientHistory.Height - 20);
            gpb2.Controls.Add(lnkDiagnosis);
            lnkDiagnosis.Click += new EventHandler(lnk_Click);

            // Same three-link chain as the line above, for the "[In Dept]" variants. The widths
            // are 185, 175 and 250, so the row ends 610 pixels after lblNoteSub's right edge.
            lblNoteSub.Text = "     (2) Add Existing";
            lnkFindingsInDept = new System.Windows.Forms.LinkLabel();
            lnkFindingsInDept.Text = "Clinical Findings [In Dept]";
            lnkFindingsInDept.Size = new Size(185, 20);
            lnkFindingsInDept.Location = new Point(lblNoteSub.Left + lblNoteSub.Width, lblNoteSub.Top + lblNoteSub.Height - 15);
            gpb2.Controls.Add(lnkFindingsInDept);
            lnkFindingsInDept.Click += new EventHandler(lnk_Click);

            lnkHistoryInDept = new System.Windows.Forms.LinkLabel();
            lnkHistoryInDept.Text = "Patient History [In Dept]";
            lnkHistoryInDept.Size = new Size(175, 20);
            lnkHistoryInDept.Location = new Point(lnkFindingsInDept.Left + lnkFindingsInDept.Width, lnkFindingsInDept.Top + lnkFindingsInDept.Height - 20);
            gpb2.Controls.Add(lnkHistoryInDept);
            lnkHistoryInDept.Click += new EventHandler(lnk_Click);

            lnkDiagnosisInDept = new System.Windows.Forms.LinkLabel();
            lnkDiagnosisInDept.Text = "Provisional Diagnosis [In Dept]";
            lnkDiagnosisInDept.Size = new Size(250, 20);
            lnkDiagnosisInDept.Location = new Point(lnkHistoryInDept.Left + lnkHistoryInDept.Width, lnkHistoryInDept.Top + lnkHistoryInDept.Height - 20);
            gpb2.Controls.Add(lnkDiagnosisInDept);
            lnkDiagnosisInDept.Click += new EventHandler(lnk_Click);

            // The service-request steps stay in gpb2. Each of the three sub-labels gets one link
            // using the label-relative placement with the 15-pixel offset.
            lblServiceRequest.Text = "How to make a Service Request [Ex: Radiology,Endoscopy etc etc] by a Doctor";
            lblReqSub1.Text = " Step (1)  Add Service Names [Ex: X Ray,Endoscopy etc]: Service Management --> ";
            lnkServiceName = new System.Windows.Forms.LinkLabel();
            lnkServiceName.Text = "Service Names";
            lnkServiceName.Size = new Size(150, 20);
            lnkServiceName.Location = new Point(lblReqSub1.Left + lblReqSub1.Width, lblReqSub1.Top + lblReqSub1.Height - 15);
            gpb2.Controls.Add(lnkServiceName);
            lnkServiceName.Click += new EventHandler(lnk_Click);

            lblReqSub2.Text = "          (2)  Add Sub Service [Ex: Skull,Neck(X Ray) etc]: Service Management --> ";
            lnkSubService = new System.Windows.Forms.LinkLabel();
            lnkSubService.Text = "Sub Services";
            lnkSubService.Size = new Size(150, 20);
            lnkSubService.Location = new Point(lblReqSub2.Left + lblReqSub2.Width, lblReqSub2.Top + lblReqSub2.Height - 15);
            gpb2.Controls.Add(lnkSubService);
            lnkSubService.Click += new EventHandler(lnk_Click);

            lblReqSub3.Text = "          (3)  Add Sub Service to Dept/Doctor: Service Management --> ";
            lnkSubServiceInDept = new System.Windows.Forms.LinkLabel();
            lnkSubServiceInDept.Text = "Sub Services [In Dept]";
            lnkSubServiceInDept.Size = new Size(180, 20);
            lnkSubServiceInDept.Location = new Point(lblReqSub3.Left + lblReqSub3.Width, lblReqSub3.Top + lblReqSub3.Height - 15);
            gpb2.Controls.Add(lnkSubServiceInDept);
            lnkSubServiceInDept.Click += new EventHandler(lnk_Click);

            // The surgery, surgery-note and anaesthesia instructions go into gpb3 on the Surgery/
            // Admission tab. Each link is added to gpb3, where its label lives.
            lblSurgeryNames.Text = "How to Add Surgery Names";
            lblSurgerySub1.Text = " Step (1)  To Add New Surgery Names: Theatre Management --> ";
            lnkSurgeryType = new System.Windows.Forms.LinkLabel();
            lnkSurgeryType.Text = "Surgery Names";
            lnkSurgeryType.Size = new Size(150, 20);
            lnkSurgeryType.Location = new Point(lblSurgerySub1.Left + lblSurgerySub1.Width, lblSurgerySub1.Top + lblSurgerySub1.Height - 15);
            gpb3.Controls.Add(lnkSurgeryType);
            lnkSurgeryType.Click += new EventHandler(lnk_Click);

            lblSurgerySub2.Text = "         (2)  To Add New Surgery Names to Dept/Doctor: Theatre Management --> ";
            lnkSurgeryTypeInDept = new System.Windows.Forms.LinkLabel();
            lnkSurgeryTypeInDept.Text = "Surgery Names [In Dept]";
            lnkSurgeryTypeInDept.Size = new Size(200, 20);
            lnkSurgeryTypeInDept.Location = new Point(lblSurgerySub2.Left + lblSurgerySub2.Width, lblSurgerySub2.Top + lblSurgerySub2.Height - 15);
            gpb3.Controls.Add(lnkSurgeryTypeInDept);
            lnkSurgeryTypeInDept.Click += new EventHandler(lnk_Click);

            lblSurgeryNote.Text = "How to Add Surgery Notes";
            lblNoteSub1.Text = " Step (1)  To Add New Surgery Notes: Operation Theatre --> ";
            lnkSurgeryNote = new System.Windows.Forms.LinkLabel();
            lnkSurgeryNote.Text = "New Surgery Notes";
            lnkSurgeryNote.Size = new Size(150, 20);
            lnkSurgeryNote.Location = new Point(lblNoteSub1.Left + lblNoteSub1.Width, lblNoteSub1.Top + lblNoteSub1.Height - 15);
            gpb3.Controls.Add(lnkSurgeryNote);
            lnkSurgeryNote.Click += new EventHandler(lnk_Click);

            // lnkSurgeryNoteInDept and lnkAnaesthesiaNoteInDept both read "Notes [In Dept]".
            // lnk_Click still tells them apart because it compares object references, not texts.
            lblNoteSub2.Text = "         (2)  To Add Existing Surgery Notes to Dept/Doctor: Operation Theatre --> ";
            lnkSurgeryNoteInDept = new System.Windows.Forms.LinkLabel();
            lnkSurgeryNoteInDept.Text = "Notes [In Dept]";
            lnkSurgeryNoteInDept.Size = new Size(150, 20);
            lnkSurgeryNoteInDept.Location = new Point(lblNoteSub2.Left + lblNoteSub2.Width, lblNoteSub2.Top + lblNoteSub2.Height - 15);
            gpb3.Controls.Add(lnkSurgeryNoteInDept);
            lnkSurgeryNoteInDept.Click += new EventHandler(lnk_Click);

            lblAnaesthesia.Text = "How to Add Anaesthesia Notes";
            lblAnaesthesiaSub1.Text = " Step (1)  To Add New Anaesthesia Notes: Operation Theatre --> ";
            lnkAnaesthesiaNote = new System.Windows.Forms.LinkLabel();
            lnkAnaesthesiaNote.Text = "New Anaesthesia Notes";
            lnkAnaesthesiaNote.Size = new Size(200, 20);
            lnkAnaesthesiaNote.Location = new Point(lblAnaesthesiaSub1.Left + lblAnaesthesiaSub1.Width, lblAnaesthesiaSub1.Top + lblAnaesthesiaSub1.Height - 15);
            gpb3.Controls.Add(lnkAnaesthesiaNote);
            lnkAnaesthesiaNote.Click += new EventHandler(lnk_Click);
           
            lblAnaesthesiaSub2.Text = "         (2)  To Add Existing Anaesthesia Notes to Dept/Doctor: Operation Theatre --> ";
            lnkAnaesthesiaNoteInDept = new System.Windows.Forms.LinkLabel();
            lnkAnaesthesiaNoteInDept.Text = "Notes [In Dept]";
            lnkAnaesthesiaNoteInDept.Size = new Size(150, 20);
            lnkAnaesthesiaNoteInDept.Location = new Point(lblAnaesthesiaSub2.Left + lblAnaesthesiaSub2.Width, lblAnaesthesiaSub2.Top + lblAnaesthesiaSub2.Height - 15);
            gpb3.Controls.Add(lnkAnaesthesiaNoteInDept);
            lnkAnaesthesiaNoteInDept.Click += new EventHandler(lnk_Click);

            // These lab-test links return to gpb2 even though they come after the gpb3 surgery
            // blocks. A link belongs to its label's group box, and order in this method does not
            // matter.
            lblLab.Text = "How to Make Lab Test Request [Ex: Albumin,Creatinine etc]";
            lblLab1.Text = " Step (1)  To Add New Test Names: Laboratory --> ";
            lnkTestNames = new System.Windows.Forms.LinkLabel();
            lnkTestNames.Text = "Test Names";
            lnkTestNames.Size = new Size(200, 20);
            lnkTestNames.Location = new Point(lblLab1.Left + lblLab1.Width, lblLab1.Top + lblLab1.Height - 15);
            gpb2.Controls.Add(lnkTestNames);
            lnkTestNames.Click += new EventHandler(lnk_Click);

            lblLab2.Text = "         (2)  To Add Test Names to Test Group: Laboratory --> ";
            lnkTestGroup = new System.Windows.Forms.LinkLabel();
            lnkTestGroup.Text = "Test Groups";
            lnkTestGroup.Size = new Size(150, 20);
            lnkTestGroup.Location = new Point(lblLab2.Left + lblLab2.Width, lblLab2.Top + lblLab2.Height - 15);
            gpb2.Controls.Add(lnkTestGroup);
            lnkTestGroup.Click += new EventHandler(lnk_Click);

            // The prescription steps end the gpb2 page. Only lblPrnLink carries a link; lblPrnSub1
            // and lblPrnSub2 are plain text.
            lblPrescription.Text = "How to Issue Prescription";
            lblPrnSub1.Text = " Step (1)  First check intended Medicine/Brand Name [Ex: Dolo] or Products [Ex: Dolo 500,Dolo 650] are in the List ";
            lblPrnLink.Text = "         Doctors Room --> ";
            lnkPrescription = new System.Windows.Forms.LinkLabel();
            lnkPrescription.Text = "Medicine/Drug List";
            lnkPrescription.Size = new Size(200, 20);
            lnkPrescription.Location = new Point(lblPrnLink.Left + lblPrnLink.Width, lblPrnLink.Top + lblPrnLink.Height - 15);
            gpb2.Controls.Add(lnkPrescription);
            lnkPrescription.Click += new EventHandler(lnk_Click);

            lblPrnSub2.Text = "         (2)  Follow the Help given in the Page ";

            // Chooses between pharmacy and store wording for the fourth tab. Both branches create
            // the same three link fields (group names, categories, product names) in the same
            // positions, so lnk_Click handles them identically whichever branch ran.
            if (strMSFlag.Equals("1"))
            {
                // Pharmacy mode keeps the designer tab caption "Pharmacy" and only retitles the
                // group box and the headings.
                gpb4.Text = "A Quick Guide to Pharmacy Management";
                lblPharmacy.Text = "How to Add Cateory/Brand Names/Product Names in Pharmacy";
                lblPharma1.Text = " Step (1)  Start with Group Names: Pharmacy Management --> ";
                lnkGroupNames = new System.Windows.Forms.LinkLabel();
                lnkGroupNames.Text = "Group Names";
                lnkGroupNames.Size = new Size(200, 20);
                lnkGroupNames.Location = new Point(lblPharma1.Left + lblPharma1.Width, lblPharma1.Top + lblPharma1.Height - 15);
                gpb4.Controls.Add(lnkGroupNames);
                lnkGroupNames.Click += new EventHandler(lnk_Click);

                lblPharmaSub1.Text = "[ All Items/Products/Services broadly classified into different Groups.]";
                lblPharma2.Text = "         (2)  Add Categories: Pharmacy Management --> ";
                lnkCategories = new System.Windows.Forms.LinkLabel();
                lnkCategories.Text = "Brand Names";
                lnkCategories.Size = new Size(200, 20);
                lnkCategories.Location = new Point(lblPharma2.Left + lblPharma2.Width, lblPharma2.Top + lblPharma2.Height - 15);
                gpb4.Controls.Add(lnkCategories);
                lnkCategories.Click += new EventHandler(lnk_Click);

                lblPharmaSub2.Text = "[ Entries under Groups are further classified naturally into different Categories/Brand Names]\n                  (Eg., Dolo is a Category/Brand Name, Ibuprofen is another Category/Brand Name).";
                lblPharma3.Text = "         (3)  Add Product Names: Pharmacy Management --> ";
                lnkProductNames = new System.Windows.Forms.LinkLabel();
                lnkProductNames.Text = "New Product";
                lnkProductNames.Size = new Size(200, 20);
                lnkProductNames.Location = new Point(lblPharma3.Left + lblPharma3.Width, lblPharma3.Top + lblPharma3.Height - 15);
                gpb4.Controls.Add(lnkProductNames);
                lnkProductNames.Click += new EventHandler(lnk_Click);

                lblPharmaSub3.Text = "[ Individual Items under a Category are referred to as Products (Eg., Dolo 500, Dolo 650, Ibuprofen 200 and so on.)\nProduct Names used in Purchases,Sales,Services,Stock Transfer,Stock Receipt,Materia Request etc etc]";
                lblPharma4.Text = "         (4)  Add Batchwise Opening Stock of Existing Products : Store Management --> Opening Stock [Batch]";

            }
            else
            {
                // Store mode also renames the tab itself to "Store & Sales". When the hospital
                // flag removes the other pages, this is one of the two tabs left.
                tabPage4.Text = "Store & Sales";
                gpb4.Text = "A Quick Guide to Store Management";
                lblPharmacy.Text = "How to Add Cateory/Brand Names/Product Names in Store";
                lblPharma1.Text = " Step (1)  Start with Group Names: Store Management --> ";
                lnkGroupNames = new System.Windows.Forms.LinkLabel();
                lnkGroupNames.Text = "Group Names";
                lnkGroupNames.Size = new Size(200, 20);
                lnkGroupNames.Location = new Point(lblPharma1.Left + lblPharma1.Width, lblPharma1.Top + lblPharma1.Height - 15);
                gpb4.Controls.Add(lnkGroupNames);
                lnkGroupNames.Click += new EventHandler(lnk_Click);

                lblPharmaSub1.Text = "[ All Items/Products/Services broadly classified into different Groups.]";
                lblPharma2.Text = "         (2)  Add Categories: Store Management --> ";
                lnkCategories = new System.Windows.Forms.LinkLabel();
                lnkCategories.Text = "Brand Names";
                lnkCategories.Size = new Size(200, 20);
                lnkCategories.Location = new Point(lblPharma2.Left + lblPharma2.Width, lblPharma2.Top + lblPharma2.Height - 15);
                gpb4.Controls.Add(lnkCategories);
                lnkCategories.Click += new EventHandler(lnk_Click);

                lblPharmaSub2.Text = "[ Entries under Groups are further classified naturally into different Categories/Brand Names]\n                  (Eg., Note Book is a Category/Brand Name, Pencil is another Category/Brand Name).";
                lblPharma3.Text = "         (3)  Add Product Names: Store Management --> ";
                lnkProductNames = new System.Windows.Forms.LinkLabel();
                lnkProductNames.Text = "New Product";
                lnkProductNames.Size = new Size(200, 20);
                lnkProductNames.Location = new Point(lblPharma3.Left + lblPharma3.Width, lblPharma3.Top + lblPharma3.Height - 15);
                gpb4.Controls.Add(lnkProductNames);
                lnkProductNames.Click += new EventHandler(lnk_Click);

                lblPharmaSub3.Text = "[ Individual Items under a Category are referred to as Products (Eg., Classmate 200, Classmate 100, NatrajHB,Natraj 2HB so on.)\nProduct Names used in Purchases,Sales,Services,Stock Transfer,Stock Receipt,Materia Request etc etc]";
            }
            // Runs after the branch, so both modes end up showing this step-4 wording and the
            // step-5 line below it.
            lblPharma4.Text = "         (4)  Add Opening Stock of Existing Products : Store Management --> Opening Stock";
            lblPharmaSub4.Text = "      {5)  Now go to Purchases, Sales, Stock Transfer, Stock Receipt etc";


            // The admission steps go into gpb3 below the anaesthesia block. Their two links are
            // checked against "ROOM MANAGEMENT" in lnk_Click.
            lblAdmit.Text = "How to Admit a Patient";
            lblAdmitSub1.Text = " Step (1) Add Room Details:Accomodation --> ";
            lnkNewRoom = new System.Windows.Forms.LinkLabel();
            lnkNewRoom.Text = "New Room";
            lnkNewRoom.Size = new Size(150, 20);
            lnkNewRoom.Location = new Point(lblAdmitSub1.Left + lblAdmitSub1.Width, lblAdmitSub1.Top + lblAdmitSub1.Height - 15);
            gpb3.Controls.Add(lnkNewRoom);
            lnkNewRoom.Click += new EventHandler(lnk_Click);

            lblAdmitSub2.Text = "         (2) Allot Rooms to Patients: Accomodation --> ";
            lnkAllotment = new System.Windows.Forms.LinkLabel();
            lnkAllotment.Text = "Room Allotment";
            lnkAllotment.Size = new Size(200, 20);
            lnkAllotment.Location = new Point(lblAdmitSub2.Left + lblAdmitSub2.Width, lblAdmitSub2.Top + lblAdmitSub2.Height - 15);
            gpb3.Controls.Add(lnkAllotment);
            lnkAllotment.Click += new EventHandler(lnk_Click);

            // The payment and discharge instructions fill gpb6 on the Payment/Discharge tab. Each
            // heading has one sub-label with a link.
            lblPayment.Text = "How to Make Payment";
            lblPaymentSub.Text = " Cash Counter -->";
            lnkPayment = new System.Windows.Forms.LinkLabel();
            lnkPayment.Text = "Payments";
            lnkPayment.Size = new Size(200, 20);
            lnkPayment.Location = new Point(lblPaymentSub.Left + lblPaymentSub.Width, lblPaymentSub.Top + lblPaymentSub.Height - 15);
            gpb6.Controls.Add(lnkPayment);
            lnkPayment.Click += new EventHandler(lnk_Click);

            // The lettered steps are indented with spaces after each "\n". That works because the
            // label is AutoSize and draws the breaks as separate lines.
            lblPaymentSub1.Text = "1. To make Partial Payment\n                  a) Type Patient No & Click Search Button\n                  b) Type the Amount in the Paid Column\n                  c) Click Ok\n                  d) Now, the Balance Amount will be carried forward to Next Day.";
            lblPaymentSub2.Text = "2. To make Full Payment\n                  a) Type Patient No & Click Search Button\n                  b) Type the Amount Received in the Paid Column\n                  c) Click Ok.";

            lblDischarge.Text = "How to Discharge a Patient";
            lblDischargeSub.Text = " Discharges -->";
            lnkDischarge = new System.Windows.Forms.LinkLabel();
            lnkDischarge.Text = "Discharge Summary";
            lnkDischarge.Size = new Size(200, 20);
            lnkDischarge.Location = new Point(lblDischargeSub.Left + lblDischargeSub.Width, lblDischargeSub.Top + lblDischargeSub.Height - 15);
            gpb6.Controls.Add(lnkDischarge);
            lnkDischarge.Click += new EventHandler(lnk_Click);

            // Report links fill gpb7 on the Reports tab. The lab and service report links for the
            // same group box are created further down, after the insurance block.
            lblPatientHistory.Text = "1. Show Course of Patient in Hospital";
            lblHistorySub.Text = " Reports - Patients -->";
            lnkHistory = new System.Windows.Forms.LinkLabel();
            lnkHistory.Text = "Course in Hospital";
            lnkHistory.Size = new Size(200, 20);
            lnkHistory.Location = new Point(lblHistorySub.Left + lblHistorySub.Width, lblHistorySub.Top + lblHistorySub.Height - 15);
            gpb7.Controls.Add(lnkHistory);
            lnkHistory.Click += new EventHandler(lnk_Click);

            // On the training tabs the links use the label's Top directly, without the
            // height-minus-15 offset, so each link's top edge lines up with its label's top. For
            // lblUserTraining2 at designer Y 56, the link also sits at Y 56.
            lblUserTraining1.Text="1. Register a Patient";
            lblUserTraining2.Text = "Registration -> ";
            lnkNewRegistration = new System.Windows.Forms.LinkLabel();
            lnkNewRegistration.Text = "New Registration";
            lnkNewRegistration.Size = new Size(200, 20);
            lnkNewRegistration.Location = new Point(lblUserTraining2.Left + lblUserTraining2.Width, lblUserTraining2.Top);
            gpbTraining1.Controls.Add(lnkNewRegistration);
            lnkNewRegistration.Click += new EventHandler(lnk_Click);
            
            // Continues gpbTraining1. Each numbered training topic is a red heading label followed
            // by plain step labels, and one step carries a link.
            lblUserTConsult.Text="2. Add Consultation Details";
            lblUserTraining3.Text=" (1)  Then, log on to a Doctor's UserId";
            lblUserTraining4.Text=" (ii) Doctor's Room ->";
            lnkUserConsultation = new System.Windows.Forms.LinkLabel();
            lnkUserConsultation.Text = "Consultation";
            lnkUserConsultation.Size = new Size(200, 20);
            lnkUserConsultation.Location = new Point(lblUserTraining4.Left + lblUserTraining4.Width, lblUserTraining4.Top);
            gpbTraining1.Controls.Add(lnkUserConsultation);
            lnkUserConsultation.Click += new EventHandler(lnk_Click);

            lblUserTraining5.Text="      Select the above Patient";
            lblUserTraining6.Text="(iii) Add Complaints, Diagnosis etc";
            lblUserTraining7.Text = "      add Treatment with Products and check whether";
            lblUserTraining.Text = "      Product Names appearing in ->";
            lnkPharmacy = new System.Windows.Forms.LinkLabel();
            lnkPharmacy.Text = "Pharmacy";
            lnkPharmacy.Size = new Size(200, 20);
            lnkPharmacy.Location = new Point(lblUserTraining.Left + lblUserTraining.Width, lblUserTraining.Top);
            gpbTraining1.Controls.Add(lnkPharmacy);
            lnkPharmacy.Click += new EventHandler(lnk_Click);

            // The remaining steps of the consultation topic are plain labels. lblUserTraining20
            // closes the list with "(v) Finally Click OK".
            lblUserTraining8.Text="(iv) Make Service Request(Lab, Radiology etc)";
            lblUserTraining20.Text="(v) Finally Click OK";
            // The link after "3. How to get a Print of ->" opens the prescription check. It is a
            // separate field, lnkPrescription1, from the Service Request tab's lnkPrescription, so
            // lnk_Click treats them as different links.
            lblPrescription1.Text = "3.  How to get a Print of ->  ";
            lnkPrescription1 = new System.Windows.Forms.LinkLabel();
            lnkPrescription1.Text = " Prescription";
            lnkPrescription1.Size = new Size(200, 20);
            lnkPrescription1.Location = new Point(lblPrescription1.Left + lblPrescription1.Width, lblPrescription1.Top);
            gpbTraining1.Controls.Add(lnkPrescription1);
            lnkPrescription1.Click += new EventHandler(lnk_Click);

            lblPrescription2.Text="(i) Type Patient# Click Search";
            lblPrescription3.Text = "(ii) Click S# of desired Prescription and Click Print Button ";
            // The laboratory topic follows the prescription topic in gpbTraining1. Its link is
            // placed from lblUserTraining10 at the same top edge.
            lblUsrTLab.Text="4.  Add Laboratory Testing Details";
            lblUserTraining9.Text="(i)  Log on to Lab Technician's UserId.";
            lblUserTraining10.Text="(ii) Then open ->";
            lnkLaboratory = new System.Windows.Forms.LinkLabel();
            lnkLaboratory.Text = " Laboratory Pages";
            lnkLaboratory.Size = new Size(200, 20);
            lnkLaboratory.Location = new Point(lblUserTraining10.Left + lblUserTraining10.Width, lblUserTraining10.Top);
            gpbTraining1.Controls.Add(lnkLaboratory);
            lnkLaboratory.Click += new EventHandler(lnk_Click);

            lblUserTraining11.Text="(iii) Type in above Patient# and Click Search";
            lblUserTraining12.Text="(iv) Enter Lab Test Details";
            lblUserTraining12.Text="(v)  Finally Click OK";

            // These texts fill gpbTraining, the right-hand group box on the Training1 tab. It
            // holds two links placed beside lblU6 and lblU2.
            lblU1.Text="How to add City/ District,State ,Country etc?";
            lblU2.Text = "Miscellaneous ->";
            lblU3.Text = "Then, Select appropriate Entry ";
            lblU4.Text = "Then, follow the instructions given in the page ";
            lblU5.Text = "To Set frequently used Entries [City/State etc] in ";
            lblU8.Text = "Patient Registeration";
            lblU6.Text = "Settings ->";
            lnkHospital = new System.Windows.Forms.LinkLabel();
            lnkHospital.Text = "Hospital";
            lnkHospital.Size = new Size(200, 20);
            lnkHospital.Location = new Point(lblU6.Left + lblU6.Width, lblU6.Top);
            gpbTraining.Controls.Add(lnkHospital);
            lnkHospital.Click += new EventHandler(lnk_Click);

            lblU7.Text = "Select your Choice of Country,State,City/District";
            // Although created after lnkHospital, this link is placed beside lblU2 ("Miscellaneous
            // ->"), which is near the top of the group box. Placement comes from the label named
            // in Location, not from order of creation.
            lnkMasters = new System.Windows.Forms.LinkLabel();
            lnkMasters.Text = "Masters";
            lnkMasters.Size = new Size(200, 20);
            lnkMasters.Location = new Point(lblU2.Left + lblU2.Width, lblU2.Top);
            gpbTraining.Controls.Add(lnkMasters);
            lnkMasters.Click += new EventHandler(lnk_Click);

            // The bill-number link sits beside lblU10. lnk_Click checks it against the "USERS"
            // permission before opening MasterEntryNos.
            lblU9.Text=" How to Change Patient# Sequence? [Ex., 101,1001,14/101]";
            lblU10.Text = "Settings ->";
            lnkBill = new System.Windows.Forms.LinkLabel();
            lnkBill.Text = "Bill/Receipt No";
            lnkBill.Size = new Size(200, 20);
            lnkBill.Location = new Point(lblU10.Left + lblU10.Width, lblU10.Top);
            gpbTraining.Controls.Add(lnkBill);
            lnkBill.Click += new EventHandler(lnk_Click);

            lblU11.Text="Select Patient No,Type in New Sequence, Finally Click Edit.";
            // The radiology, surgery, admission and payment training topics fill gpbTraining2 on
            // the Training2 tab.
            lblUserTRad.Text = "Add Radiology Details";
            lblUserTrn1.Text = "          1. Log on to X-Ray Technician's USerId.(for X-Ray,ECG etc.)";
            lblUserTrn2.Text = "          2. Then open -> ";
            lnkXrayLab = new System.Windows.Forms.LinkLabel();
            lnkXrayLab.Text = "Radiology Pages";
            lnkXrayLab.Size = new Size(200, 20);
            lnkXrayLab.Location = new Point(lblUserTrn2.Left + lblUserTrn2.Width, lblUserTrn2.Top);
            gpbTraining2.Controls.Add(lnkXrayLab);
            lnkXrayLab.Click += new EventHandler(lnk_Click);

            lblUserTrn3.Text = "          3. Type in above Patient#. Click Search";
            lblUserTrn4.Text = "            4.  Enter X-Ray Details  5. Finally Click OK";
            lblUserTDoc.Text=" Add Surgery Details";
            lblUserTrn5.Text="          1. Log on To Doctor's UserId";
            lblUserTrn6.Text="          2. Then open ->";
            lnkSurgeryPage = new System.Windows.Forms.LinkLabel();
            lnkSurgeryPage.Text = "Surgery Pages";
            lnkSurgeryPage.Size = new Size(200, 20);
            lnkSurgeryPage.Location = new Point(lblUserTrn6.Left + lblUserTrn6.Width, lblUserTrn6.Top);
            gpbTraining2.Controls.Add(lnkSurgeryPage);
            lnkSurgeryPage.Click += new EventHandler(lnk_Click);

            lblUserTrn7.Text="          3. Type in above Patient#. Click Search";
            lblUserTrn8.Text="          4. Enter Surgery Details  5. Finally Click OK";
            lblUserTrnAdmit.Text="How to Admit a Patient?";
            lblUserTrnAdmit4.Text="     1.   Log on to Office Staff's UserId";
            lblUserTrnAdmit1.Text = "     2.   Then, Open Accomodation->";
            lnkAdmit = new System.Windows.Forms.LinkLabel();
            lnkAdmit.Text = "Room Allotment";
            lnkAdmit.Size = new Size(200, 20);
            lnkAdmit.Location = new Point(lblUserTrnAdmit1.Left + lblUserTrnAdmit1.Width, lblUserTrnAdmit1.Top);
            gpbTraining2.Controls.Add(lnkAdmit);
            lnkAdmit.Click += new EventHandler(lnk_Click);

            lblUserTrnAdmit5.Text="     3. Type in Above Patient# Click Search";
            lblUserTrnAdmit2.Text="     4. Select RoomCategory-Room No-Approximate Allotment Period.";
            lblUserTrnAdmit3.Text = "     5. Then Click OK";
            lblUserTPay.Text="Add Payment Details";
            lblUserTrn9.Text="         1. Log on to Office Staff's UserId";
            lblUserTrn10.Text="         2. Then open ->";
            // lnkPayment2 runs no permission query. lnk_Click instead switches tabControl1 to the
            // Payment/Discharge page.
            lnkPayment2 = new System.Windows.Forms.LinkLabel();
            lnkPayment2.Text = "Payment Pages";
            lnkPayment2.Size = new Size(200, 20);
            lnkPayment2.Location = new Point(lblUserTrn10.Left + lblUserTrn10.Width, lblUserTrn10.Top);
            gpbTraining2.Controls.Add(lnkPayment2);
            lnkPayment2.Click += new EventHandler(lnk_Click);

            lblUserTrn11.Text="         3. Type in above Staff Numbers. Click Search";
            lblUserTrn12.Text = "         4. Enter Payment Details";
            // The report training topics fill gpbTraining3 on the Training3 tab. Each has a red
            // heading, a "menu ->" label with a link, and a "Type Patient No and Click Search"
            // line.
            lblUserT1.Text="1.  Show Course in Hospital";
            lblUserT2.Text = "(All entries associated with a patient starting from Reg:)";
            lblUserT3.Text="Reports-Patients ->";
            lnkCourseHospital = new System.Windows.Forms.LinkLabel();
            lnkCourseHospital.Text = "Course in Hospital";
            lnkCourseHospital.Size = new Size(200,20);
            lnkCourseHospital.Location = new Point(lblUserT3.Left + lblUserT3.Width, lblUserT3.Top);
            gpbTraining3.Controls.Add(lnkCourseHospital);
            lnkCourseHospital.Click += new EventHandler(lnk_Click);

            lblUserT4.Text="Type Patient No and Click Search";
            lblTConsult.Text = "2.  Show Consultation Reports";
            lblTConsult1.Text = "Doctor's Room ->";
            lnkConsultRep = new System.Windows.Forms.LinkLabel();
            lnkConsultRep.Text = "Consultation Report";
            lnkConsultRep.Size = new Size(200, 20);
            lnkConsultRep.Location = new Point(lblTConsult1.Left + lblTConsult1.Width, lblTConsult1.Top);
            gpbTraining3.Controls.Add(lnkConsultRep);
            lnkConsultRep.Click += new EventHandler(lnk_Click);

            lblTConsult2.Text="Type Patient No and Click Search";
            lblTPres.Text="3.  Show Prescription/Treatment Details";
            lblTPres1.Text="Prescription->";
            lnkPres = new System.Windows.Forms.LinkLabel();
            lnkPres.Text = "Prescription Details";
            lnkPres.Size = new Size(200, 20);
            lnkPres.Location = new Point(lblTPres1.Left + lblTPres1.Width, lblTPres1.Top);
            gpbTraining3.Controls.Add(lnkPres);
            lnkPres.Click += new EventHandler(lnk_Click);

            lblTPres2.Text="Type Patient No and Click Search";
            lblUserT5.Text="4. Show Lab Reports ";
            lblUserT6.Text="(Entire lab reports of a patient)";
            lblUserT7.Text="Reports->";
            lnkLabReport = new System.Windows.Forms.LinkLabel();
            lnkLabReport.Text = "Lab Reports";
            lnkLabReport.Size = new Size(200, 20);
            lnkLabReport.Location = new Point(lblUserT7.Left + lblUserT7.Width, lblUserT7.Top);
            gpbTraining3.Controls.Add(lnkLabReport);
            lnkLabReport.Click += new EventHandler(lnk_Click);

            lblUserT8.Text="Type Patient No and Click Search";
            lblUserT9.Text="5.  Show Radiology Reports - Endoscopy Reports of a Patient";
            lblUserT10.Text="Service Management->";
            lnkTestReport = new System.Windows.Forms.LinkLabel();
            lnkTestReport.Text = " Test Reports";
            lnkTestReport.Size = new Size(200, 20);
            lnkTestReport.Location = new Point(lblUserT10.Left + lblUserT10.Width, lblUserT10.Top);
            gpbTraining3.Controls.Add(lnkTestReport);
            lnkTestReport.Click += new EventHandler(lnk_Click);

            lblUserT11.Text = "Type Patient No and Click Search";
            lblUserT12.Text="6.  Show Surgery Reports";
            lblUserT13.Text="Surgery Pages-> ";
            lnkSurgeryReport = new System.Windows.Forms.LinkLabel();
            lnkSurgeryReport.Text = "Surgery Reports";
            lnkSurgeryReport.Size = new Size(200,20);
            lnkSurgeryReport.Location = new Point(lblUserT13.Left + lblUserT13.Width, lblUserT13.Top);
            gpbTraining3.Controls.Add(lnkSurgeryReport);
            lnkSurgeryReport.Click += new EventHandler(lnk_Click);

            lblUserT14.Text = "Type Patient No and Click Search";
            // The insurance topics fill gpbInsurance on the Insurance tab. All four of its links
            // are checked against "ROOM ALLOTMENT" in lnk_Click.
            lblInsurance1.Text = " 1.  How To Handle Insurance";
            lblInsurance2.Text="Add ->";
            lnkInsuranceDtl = new System.Windows.Forms.LinkLabel();
            lnkInsuranceDtl.Text = "Insurance Company Details";
            lnkInsuranceDtl.Size = new Size(200, 20);
            lnkInsuranceDtl.Location = new Point(lblInsurance2.Left + lblInsurance2.Width, lblInsurance2.Top);
            gpbInsurance.Controls.Add(lnkInsuranceDtl);
            lnkInsuranceDtl.Click += new EventHandler(lnk_Click);

            lblInsurance3.Text="Type Company Details and Click OK";
            lblInsurance4.Text="2.  Add Policy Rates";
            lblInsuranceRate.Text="(Here enter Rate(%) or Amount(in Currency) given by Insurance Companies";
            lblInsuranceRate1.Text="for a particular Caed or Policy Name for different Hospital Services.)";
            lblInsurance5.Text="Policy Rates of Different Cards(Silver,Gold,Platinum)- or Policy Numbers ->";
            lnkInsuranceRate = new System.Windows.Forms.LinkLabel();
            lnkInsuranceRate.Text = " Policy Rates";
            lnkInsuranceRate.Size = new Size(200, 20);
            lnkInsuranceRate.Location = new Point(lblInsurance5.Left + lblInsurance5.Width, lblInsurance5.Top);
            gpbInsurance.Controls.Add(lnkInsuranceRate);
            lnkInsuranceRate.Click += new EventHandler(lnk_Click);

            lblInsurance6.Text = "3.  Attach patients with Insurance Coverage(Health Card)";
            lblInsurance7.Text="Insurance  ->";
            lnkInsuranceCov = new System.Windows.Forms.LinkLabel();
            lnkInsuranceCov.Text = "Patient Coverage";
            lnkInsuranceCov.Size = new Size(200, 20);
            lnkInsuranceCov.Location = new Point(lblInsurance7.Left + lblInsurance7.Width, lblInsurance7.Top);
            gpbInsurance.Controls.Add(lnkInsuranceCov);
            lnkInsuranceCov.Click += new EventHandler(lnk_Click);

            lblInsurance8.Text="Click Search ->Select Insurance Company ->Policy No,Validity ->Then Click OK";
            lblInsurance9.Text="4.  Utilization Report";
            lblInsurance10.Text="(To get a Report of Insurance Coverage Utilization by the patient during a Treatment Period.)  ";
            lblInsurance12.Text="Insurance ->";
            lnkInsuranceUtilize = new System.Windows.Forms.LinkLabel();
            lnkInsuranceUtilize.Text = "Utilization Reports";
            lnkInsuranceUtilize.Size = new Size(200, 20);
            lnkInsuranceUtilize.Location = new Point(lblInsurance12.Left + lblInsurance12.Width, lblInsurance12.Top);
            gpbInsurance.Controls.Add(lnkInsuranceUtilize);
            lnkInsuranceUtilize.Click += new EventHandler(lnk_Click);

            lblInsurance13.Text="Enter Patient Details and Policy Details -> Select Services like ECG/MRI Scan/Pharmacy etc.";
            lblInsurance14.Text="Then Click Search.";
            // Back to gpb7 on the Reports tab for the lab and service report links. They use the
            // label-relative placement with the 15-pixel offset, like the first gpb7 link.
            lblLabRepot.Text = "2. Show Lab Report of a Patient";
            lblLabSub.Text = " Laboratory -->";
            lnkLabRepot = new System.Windows.Forms.LinkLabel();
            lnkLabRepot.Text = "Lab Register";
            lnkLabRepot.Size = new Size(200, 20);
            lnkLabRepot.Location = new Point(lblLabSub.Left + lblLabSub.Width, lblLabSub.Top + lblLabSub.Height - 15);
            gpb7.Controls.Add(lnkLabRepot);
            lnkLabRepot.Click += new EventHandler(lnk_Click);

            lblServiceRepot.Text = "3. Show Radiology/Endoscopy/Other Test Report of a Patient";
            lblServiceSub.Text = " Service Management -->";
            lnkServiceRepot = new System.Windows.Forms.LinkLabel();
            lnkServiceRepot.Text = "Service Registers";
            lnkServiceRepot.Size = new Size(200, 20);
            lnkServiceRepot.Location = new Point(lblServiceSub.Left + lblServiceSub.Width, lblServiceSub.Top + lblServiceSub.Height - 15);
            gpb7.Controls.Add(lnkServiceRepot);
            lnkServiceRepot.Click += new EventHandler(lnk_Click);

            
            // g1 is styled before binding. The fonts, colours and border settings here apply to
            // whatever rows the procedure returns.
            gpb5.Controls.Add(g1);
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            g1.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Rows alternate between Bisque and Beige. The selected cell shows yellow text on
            // orange.
            g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            // The adapter and data set are local. The bound DataTable stays alive only through
            // g1.DataSource after this method returns.
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {

                // Reuses cmdR, whose Connection and CommandType were set at the top of this
                // method. Clearing Parameters keeps the call argument-free.
                cmdR.CommandText = "select_all_errorsAndSolutions";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                // Fill runs the procedure through the adapter's SelectCommand and adds its result
                // set as ds.Tables[0].
                da.Fill(ds);
                // Binding to the first table lets the grid generate one column per result column.
                // The header and width settings below address those columns by position.
                g1.DataSource = ds.Tables[0];
                da.Dispose();

            // These lines assume the procedure returns at least four columns. With fewer, the
            // index throws, the empty catch skips the rest of the formatting, and the grid keeps
            // the default headers.
            g1.Columns[0].HeaderText = "S#";
            g1.Columns[1].HeaderText = "Errors";
            g1.Columns[2].HeaderText = "Solutions";
            g1.Columns[3].HeaderText = "Remarks";
            
            // The widths add up to 40 + 275 + 375 + 800 = 1490 pixels, well beyond the grid's
            // designer width of 930. The Remarks column therefore extends past the visible area.
            g1.Columns[0].Width = 40;
            g1.Columns[1].Width = 275;
            g1.Columns[2].Width = 375;
            g1.Columns[3].Width = 800;
            g1.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception) { }
            // The three detail labels start hidden, and g1_CellClick shows them. Because they sit
            // above g1 in gpb5's z-order, showing them covers part of the grid.
            lblMainHelp.Visible = false;
            lblError.Visible = false;
            lblSolution.Visible = false;
            
        // The tab removal has its own try, so a failure here cannot undo the grid setup above. Any
        // exception is swallowed.
        try
            {
            // Only an exact "0" triggers removal. Nine of the eleven pages go: tabs 1, 2, 3, 5, 6,
            // 8, 9, 10 and 11. The store/pharmacy page (tabPage4) and the errors page (tabPage7)
            // remain.
            if(strPHFlag.Equals("0"))
            {
                tabControl1.TabPages.Remove(tabPage1);
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);

                tabControl1.TabPages.Remove(tabPage5);
                tabControl1.TabPages.Remove(tabPage6);
                tabControl1.TabPages.Remove(tabPage8);
                tabControl1.TabPages.Remove(tabPage9);
                tabControl1.TabPages.Remove(tabPage10);
                tabControl1.TabPages.Remove(tabPage11);
                // Under Mono the page that takes the removed selected page's place stays hidden.
                tabControl1.SelectedTab.Show();
            }
            }
            catch (Exception) { }
		}
        private void lnk_Click(object sender, EventArgs e)
        {
            // intExists stays 0 for any link whose branch runs no query. Such a link, when not
            // otherwise handled, reaches the "not authorised" message at the end.
            int intExists = 0;
            // Starts true and is set false only by a branch that opens a form or switches tabs, as
            // the comment at the end of this method describes.
            Boolean blNowAdd = true;
            try
            {
                // Every branch below reuses this procedure name. It differs only in the
                // @pPermission value it adds.
                cmdR.CommandText = "check_users_form_authorization_on_permission";
                // Clearing first matters because cmdR keeps its parameters from the previous click
                // or from Load. Without it, @pUserId would be added twice.
                cmdR.Parameters.Clear();
                // The logged-in user's id comes from DbModule and is sent as a 16-bit SmallInt. It
                // is added once here, before the branch adds the permission name.
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // A branch that opens a form: check "HR MANAGEMENT" and, on a positive count, show
                // EmployeeMaster modally.
                if (sender == this.lnkNewEmployee)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "HR MANAGEMENT";
                    // ExecuteScalar returns the first column of the first row. If there is no row,
                    // it returns null and ToString throws. A database null gives an empty string,
                    // which int.Parse rejects. Either way the catch ends the click silently. A
                    // returned "2" parses to 2, and the count above 0 lets the form open.
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        // blNowAdd is cleared before ShowDialog. The flag is already false when
                        // the modal dialog returns, so no message appears after it closes.
                        EmployeeMaster employeeMaster1 = new EmployeeMaster();
                        blNowAdd = false;
                        // Tag is assigned before ShowDialog, so the value is already set when the
                        // dialog's own load code runs.
                        employeeMaster1.Tag = "normal";
                        employeeMaster1.ShowDialog();
                    }
                }
                else if (sender == this.lnkConsultation)
                {

                }
                else if (sender == this.lnkAccount)
                {
                    // The user-account link is checked against "USERS" and opens UserManagement
                    // with Tag "fresh". The same permission name guards lnkBill further down.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "USERS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        UserManagement userManagement1 = new UserManagement();
                        blNowAdd = false;
                        userManagement1.Tag = "fresh";
                        userManagement1.ShowDialog();
                    }
                }
                else if (sender == this.lnkPermission)
                {
                    // Checked against "PERMISSION SETTINGS". On success, PermissionSettings opens
                    // modally without a Tag.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "PERMISSION SETTINGS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        PermissionSettings permissionSettings1 = new PermissionSettings();
                        blNowAdd = false;
                        permissionSettings1.ShowDialog();
                    }
                }
                else if (sender == this.lnkRegistration)
                {

                }
                else if (sender == this.lnkDoctorCosltn)
                {

                }
                else if (sender == this.lnkNewComplaint)
                {

                }
                else if (sender == this.lnkClinicalFindings)
                {

                }
                else if (sender == this.lnkPatientHistory)
                {

                }
                else if (sender == this.lnkDiagnosis)
                {

                }
                else if (sender == this.lnkComplaintInDept)
                {
                    // From here many branches only run the check. A positive count leaves blNowAdd
                    // true and intExists above 0, so the final test fails and nothing is shown.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkFindingsInDept)
                {

                }
                else if (sender == this.lnkHistoryInDept)
                {

                }
                else if (sender == this.lnkDiagnosisInDept)
                {

                }
                else if (sender == this.lnkServiceName)
                {
                    // lnkServiceName and lnkSubService share the "SERVICE DETAILS" permission, so
                    // a user cleared for one is cleared for both.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SERVICE DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkSubService)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SERVICE DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkSubServiceInDept)
                {

                }
                else if (sender == this.lnkSurgeryType)
                {
                    // The surgery links use two names. "SURGERY DETAILS" guards surgery names;
                    // "SURGERY TO DEPT" guards the in-department list.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SURGERY DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkSurgeryTypeInDept)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SURGERY TO DEPT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkSurgeryNote)
                {

                }
                else if (sender == this.lnkSurgeryNoteInDept)
                {
                    // "OPERATION THEATRE" is shared by both note-in-department links, the
                    // anaesthesia note link, and the surgery page and report links below.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "OPERATION THEATRE";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkAnaesthesiaNote)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "OPERATION THEATRE";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkAnaesthesiaNoteInDept)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "OPERATION THEATRE";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkTestNames)
                {
                    // Both laboratory setup links check "LAB MANAGEMENT". The lab report links
                    // check "LAB DETAILS" instead.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkTestGroup)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkPrescription)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "MEDICINE LIST";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkGroupNames)
                {
                    // The three store/pharmacy links created in either branch of Load all check
                    // "INVENTORY MANAGEMENT". Each one that passes opens its own form:
                    // Commodities, ItemGroupManagement or ItemsManagement.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        Commodities commodities = new Commodities();
                        blNowAdd = false;
                        commodities.ShowDialog();
                    }
                }
                else if (sender == this.lnkCategories)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        ItemGroupManagement itemGroupManagement = new ItemGroupManagement();
                        blNowAdd = false;
                        itemGroupManagement.ShowDialog();
                    }
                }
                else if (sender == this.lnkProductNames)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        // ItemsManagement gets Tag "inventory" before ShowDialog. The group-name
                        // and category forms above open without a Tag.
                        ItemsManagement itemsManagement = new ItemsManagement();
                        blNowAdd = false;
                        itemsManagement.Tag = "inventory";
                        itemsManagement.ShowDialog();
                    }
                }
                else if (sender == this.lnkNewRoom)
                {
                    // The room links on the Surgery/ Admission tab check "ROOM MANAGEMENT". The
                    // training tab's admit link checks "ROOM ALLOTMENT".
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkAllotment)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM MANAGEMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkPayment)
                {
                    // The payment link checks "BILL PREPERATION", spelled as shown. The value is
                    // sent as a VarChar, and on success FeeCollection opens with Tag "inner".
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "BILL PREPERATION";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        FeeCollection feeCollection = new FeeCollection();
                        blNowAdd = false;
                        feeCollection.Tag = "inner";
                        feeCollection.ShowDialog();
                    }
                }
                else if (sender == this.lnkDischarge)
                {
                    // The discharge link checks "CONSULATATION DETAILS", spelled as shown.
                    // lnkConsultRep below uses the same value.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULATATION DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkHistory)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REPORTS - PATIENTS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkLabRepot)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }

                }
                else if (sender == this.lnkServiceRepot)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CHECKUP DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkNewRegistration)
                {
                    // The training-tab registration link checks "REGISTRATION". The
                    // Doctors/Patients tab's lnkRegistration branch runs no check.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REGISTRATION";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkUserConsultation)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULTING ROOM";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkPharmacy)
                {
                    // The Pharmacy training link checks "SALES" and, on success, opens RetailSales
                    // with Tag "External".
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SALES";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        RetailSales retailSales = new RetailSales();
                        blNowAdd = false;
                        retailSales.Tag = "External";
                        retailSales.ShowDialog();
                    }
                }
                else if (sender == this.lnkLaboratory)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkXrayLab)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CHECKUP DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkSurgeryPage)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "OPERATION THEATRE";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkPayment2)
                {
                    // The only branch that navigates instead of opening a form. Clearing blNowAdd
                    // keeps the final test from showing the denied message, since intExists stays
                    // 0 here.
                    blNowAdd = false;
                    // Index 4 is the fifth page added, tabPage5 ("Payment/Discharge"), when all
                    // eleven pages are present. lnkPayment2 lives on tabPage9, which is removed
                    // together with the other pages when the hospital flag is "0". So with the
                    // shown code this line only runs while index 4 is still tabPage5.
                    tabControl1.SelectedIndex = 4;
                }
                else if (sender == this.lnkCourseHospital)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REPORTS - PATIENTS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkLabReport)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkTestReport)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CHECKUP DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkSurgeryReport)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "OPERATION THEATRE";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkConsultRep)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULATATION DETAILS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkPrescription1)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "PRESCRIPTION";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkInsuranceDtl)
                {
                    // All four insurance links and lnkAdmit check "ROOM ALLOTMENT". A user with
                    // that permission clears every one of them.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkInsuranceRate)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkInsuranceCov)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkInsuranceUtilize)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkAdmit)
                {
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                    }
                }
                else if (sender == this.lnkMasters)
                {
                    // The Masters link checks "ADVANCE BOOKING" and, on success, opens
                    // Miscellaneous with Tag "external", in lower case, unlike RetailSales'
                    // "External".
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ADVANCE BOOKING";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        Miscellaneous miscellaneous = new Miscellaneous();
                        blNowAdd = false;
                        miscellaneous.Tag = "external";
                        miscellaneous.ShowDialog();
                    }
                }
                else if (sender == this.lnkBill)
                {
                    // lnkBill reuses the "USERS" permission of lnkAccount. On success it opens
                    // MasterEntryNos without a Tag.
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "USERS";
                    intExists = int.Parse(cmdR.ExecuteScalar().ToString());
                    if (intExists > 0)
                    {
                        MasterEntryNos masterEntryNos = new MasterEntryNos();
                        blNowAdd = false;
                        masterEntryNos.ShowDialog();
                    }
                }

                // blNowAdd stays true unless a branch opened its target form or switched tabs. A
                // path whose permission check passed opens nothing and shows no message.
                if (blNowAdd && intExists <= 0)
                {
                    // Reached only when no branch opened a form or switched tabs and the count is
                    // not positive. That includes links that have no branch at all, such as
                    // lnkDuty, lnkHospital and lnkPres, and links whose branch runs no query.
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO THIS PAGE", "Access Denied",
                                     MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared Click handler for btnClose1, btnClose2, btnClose3 and button1 to button4. Each of
        /// these "X" buttons closes the whole help form, not just its tab.
        /// </summary>
        private void btnClose1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Subscribed to tabControl1.Click in the designer method. Deleting it without removing
        /// that subscription would stop the code from compiling.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the error, solution and remarks of a clicked grid row in the yellow panel over the
        /// grid. The remarks text is split on semicolons and appended one per line. A small "X"
        /// button is added inside lblMainHelp to hide the panel again. Any exception, such as a
        /// null cell value, is swallowed, and the panel stays as it was.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The upper bound leaves out the last row. With the grid's default
                // AllowUserToAddRows, that row is the blank new-row entry. Header clicks give
                // RowIndex -1, which the lower bound rejects.
                if (e.RowIndex >= 0 && e.RowIndex < (g1.RowCount-1))
                {
                    // Column 3 holds the remarks. "a;b;c" splits into three parts. A database null
                    // becomes an empty string, giving one empty part.
                    string[] subs = g1.CurrentRow.Cells[3].Value.ToString().Split(';');
                    string strTemp = "\n";
                    // Each part goes on its own line after an initial "\n". For "a;b" the result
                    // is "\n\na\nb": two line breaks, then a and b on separate lines under the
                    // solution text.
                    for (int i = 0; i < subs.Length; i++)
                    {
                        strTemp = strTemp + "\n" + subs[i];
                    }
                    // All three labels are shown together. Because lblError and lblSolution lie
                    // above lblMainHelp in gpb5's z-order, their text draws on top of the panel.
                    lblError.Visible = true;
                    lblSolution.Visible = true;
                    lblMainHelp.Visible = true;
                    // Column 1 supplies the error text and column 2 the solution. Both are read
                    // from CurrentRow, not from e.RowIndex.
                    lblError.Text = "Error: " + g1.CurrentRow.Cells[1].Value.ToString();
                    lblSolution.Text = "Solution: " + g1.CurrentRow.Cells[2].Value.ToString()+ strTemp;

                    // A new button is created on each qualifying click and added to lblMainHelp.
                    // The ok field is then pointed at the newest one.
                    ok = new Button();
                    ok.Visible = true;
                    ok.Text = "X";
                    ok.Size = new System.Drawing.Size(25, 25);
                    // The single-int Point constructor takes X from the low 16 bits and Y from the
                    // high 16 bits. 754 - 25 = 729 gives X 729 and Y 0, the top-right corner of
                    // the 754-wide panel.
                    ok.Location = new System.Drawing.Point(lblMainHelp.Width - ok.Width);
                    lblMainHelp.Controls.Add(ok);
                    // Each click subscribes the new button to close. Any of the buttons added
                    // inside the panel hides the same three labels.
                    ok.Click += new System.EventHandler(close);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Hides the panel and both labels, leaving the grid uncovered. The buttons inside
        /// lblMainHelp are hidden with it because they are its children.
        /// </summary>
        private void close(object sender, EventArgs e)
        {
            lblMainHelp.Visible = false;
            lblError.Visible = false;
            lblSolution.Visible = false;

        }

        /// <summary>
        /// button6 closes the whole help form from the Training1 tab.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// button7 closes the help form from the Training2 tab.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// button8 closes the help form from the Training3 tab.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// button9 closes the help form from the Insurance tab.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Subscribed to gpbTraining.Enter in the designer method. It must stay, or that
        /// subscription must be removed with it, for the code to compile.
        /// </summary>
        private void gpbTraining_Enter(object sender, EventArgs e)
        {

        }
	}
}
