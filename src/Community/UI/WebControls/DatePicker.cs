/*
 * Renders a date input for DotNetNuke pages: a read-only text box, a calendar trigger image and a
 * clear image inside one div, with a client-side calendar script filling the box. OnLoad builds
 * the child tree and adds the stylesheet link, OnPreRender registers the script files and a
 * per-instance setup script, and Render writes help spans after the control's own markup. The text
 * box text is the shared state. SelectedDate reads and writes it through EmzFarsiDate in Shamsi or
 * Gregorian form, chosen by DateType or the portal's date setting. LoadPostData updates it and the
 * cached date before SelectedDateChanged is raised.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections.Specialized;
using System.Web.UI.HtmlControls;
using RaldaNo.Common;

namespace RaldaNo.Core.Community.UI.WebControls
{
    #region Enums

    /// <summary>
    /// ByCulture defers to the portal's Localization.DateType setting, where "f" in either case
    /// means the Shamsi form; the other two values force one calendar whatever the portal says.
    /// </summary>
    public enum DateTypes
    {
        ByCulture, FarsiDate, GregorianDate
    }

    #endregion

    /// <summary>
    /// This control is a control for add a DataPicker To RaldaNo Websites. This Control Supports Gregorian and Shamsi Calendars.
    /// </summary>
    [DefaultEvent("SelectedDateChanged"), DefaultProperty("SelectedDate"), ValidationProperty("ValidationDate"), ControlValueProperty("SelectedDate"), Description("RaldaNo Multi-Language Date Picker")]
    public class DatePicker : WebControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        #region Events

        public event EventHandler SelectedDateChanged;
        /// <summary>
        /// Raises SelectedDateChanged only when a handler is attached; it is reached from
        /// RaisePostDataChangedEvent and from the inner text box's TextChanged handler wired in
        /// PrepareTextBox.
        /// </summary>
        protected virtual void OnSelectedDateChange(EventArgs e)
        {
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, e);
            }
        }

        #endregion

        #region Controls

        /// <summary>
        /// Child controls are created once per instance but only join the control tree in OnLoad,
        /// which is where their IDs and client IDs are set.
        /// </summary>
        private TextBox _TbxSelectedDate = new TextBox();
        private Image _ImgPopupIndicator = new Image();
        private Image _ImgClearValue = new Image();
        private HtmlGenericControl _DivMain = new HtmlGenericControl("div");

        #endregion

        #region Proeprties

        /// <summary>
        /// Last parsed or assigned date; the SelectedDate getter falls back to it only when the
        /// text box is empty.
        /// </summary>
        private DateTime? _SelectedDate = null;
        [Category("RaldaNo.Data"), Browsable(true), DefaultValue(DateTypes.ByCulture)]
        public DateTypes DateType { get; set; }

        [Category("RaldaNo.Data"), Browsable(true)]
        public DateTime? SelectedDate
        {
            // Re-parses the text box on every read, so a date written by the client script
            // overrides an earlier assignment. The format must match what GetDate wrote, and
            // IsFarsiDate uses the same test as GetDate. Example: with DateType FarsiDate the text
            // is parsed as ShamsiL; with GregorianDate, or ByCulture under a portal setting other
            // than "f", it is parsed as Gregorian.
            get
            {
                string txt = _TbxSelectedDate.Text;

                if (!string.IsNullOrEmpty(txt))
                {
                    if (this.IsFarsiDate)
                        _SelectedDate = EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.ShamsiL, txt).toDate;

                    else
                        _SelectedDate = EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, txt).toDate;
                }


                return _SelectedDate;
            }
            // Null empties the box; any other value is formatted through GetDate so the text and
            // the cached field agree.
            set
            {
                _SelectedDate = value;
                if (_SelectedDate != null)
                    _TbxSelectedDate.Text = GetDate(_SelectedDate.Value);

                else
                    _TbxSelectedDate.Text = string.Empty;
            }
        }

        [Category("RaldaNo.Data"), Browsable(true), DefaultValue(false)]
        public bool UseCurrentDate { get; set; }

        [Category("RaldaNo.Data"), Browsable(true)]
        public DateTime? MaxDate { get; set; }

        [Category("RaldaNo.Data"), Browsable(true)]
        public DateTime? MinDate { get; set; }

        

        [Category("RaldaNo.Validation"), Browsable(true), DefaultValue(false)]
        public bool Required { get; set; }

        [Category("RaldaNo.Validation"), Browsable(true), DefaultValue("")]
        public string RequiredError { get; set; }

        [Category("RaldaNo.Validation"), Browsable(true), DefaultValue("")]
        public string MaxDateError { get; set; }

        [Category("RaldaNo.Validation"), Browsable(true), DefaultValue("")]
        public string MinDateError { get; set; }



        [Category("RaldaNo.Help"), Browsable(true), DefaultValue(false)]
        public bool ShowHelp { get; set; }

        [Category("RaldaNo.Help"), Browsable(true), DefaultValue("dnnFormHelp")]
        public string HelpCssClass { get; set; }

        [Category("RaldaNo.Help"), Browsable(true), DefaultValue("")]
        public string RequiredHelp { get; set; }

        [Category("RaldaNo.Help"), Browsable(true), DefaultValue("")]
        public string MaxDateHelp { get; set; }

        [Category("RaldaNo.Help"), Browsable(true), DefaultValue("")]
        public string MinDateHelp { get; set; }

        [Category("RaldaNo"), Browsable(true), DefaultValue("~/RaldaNo/Images/RaldaNo.DatePicker.png")]
        public string CalendarImageUrl { get; set; }
        [Category("RaldaNo"), Browsable(true), DefaultValue("~/RaldaNo/Images/RaldaNo.DatePicker.ClearVale.png")]
        public string ClearValueImageUrl { get; set; }



        /// <summary>
        /// Named by the ValidationProperty attribute, so page validators see the raw text box
        /// string rather than a parsed date; with no date chosen they see an empty string.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ValidationDate
        {
            get
            {
                return _TbxSelectedDate.Text;
            }
            set
            {
                _TbxSelectedDate.Text = value;
            }
        }

        #endregion

        #region Constructore

        /// <summary>
        /// Localized error and help texts are looked up once here from the RaldaNo resource file,
        /// so a later culture change on the thread does not refresh them. Assigning SelectedDate
        /// null also empties the text box.
        /// </summary>
        public DatePicker()
        {
            DateType = DateTypes.ByCulture;
            SelectedDate = null;
            UseCurrentDate = false;
            MaxDate = null;
            MinDate = null;

            Required = false;
            RequiredError = DotNetNuke.Services.Localization.Localization.GetString("DatePicker_Validation_Required", DotNetNuke.Services.Localization.Localization.RaldaNoResourceFile);
            MaxDateError = DotNetNuke.Services.Localization.Localization.GetString("DatePicker_Validation_MaxDate", DotNetNuke.Services.Localization.Localization.RaldaNoResourceFile);
            MinDateError = DotNetNuke.Services.Localization.Localization.GetString("DatePicker_Validation_MinDate", DotNetNuke.Services.Localization.Localization.RaldaNoResourceFile);

            ShowHelp = false;
            HelpCssClass = "dnnFormHelp";
            RequiredHelp = DotNetNuke.Services.Localization.Localization.GetString("DatePicker_Help_Required", DotNetNuke.Services.Localization.Localization.RaldaNoResourceFile);
            MaxDateHelp = DotNetNuke.Services.Localization.Localization.GetString("DatePicker_Help_MaxDate", DotNetNuke.Services.Localization.Localization.RaldaNoResourceFile);
            MinDateHelp = DotNetNuke.Services.Localization.Localization.GetString("DatePicker_Help_MinDate", DotNetNuke.Services.Localization.Localization.RaldaNoResourceFile);

            // These match the DefaultValue attributes above, so markup that omits the properties
            // gets the same images.
            CalendarImageUrl = "~/RaldaNo/Images/RaldaNo.DatePicker.png";
            ClearValueImageUrl = "~/RaldaNo/Images/RaldaNo.DatePicker.ClearVale.png";
        }

        #endregion

        #region Main Renders

        /// <summary>
        /// The outer div is the only direct child; the text box, images and spacers are all nested
        /// inside it.
        /// </summary>
        private void PrepareMainDiv()
        {
            _DivMain.ID = "divMain";

            this.Controls.Add(_DivMain);
        }

        private void PrepareTextBox()
        {
            // A fixed ID gives a predictable ClientID under this naming container; the setup
            // script and the clear image find the box by that ClientID.
            _TbxSelectedDate.ID = "tbxSelectedDate";
            _TbxSelectedDate.Style[HtmlTextWriterStyle.TextAlign] = "center !important";
            _TbxSelectedDate.Style[HtmlTextWriterStyle.Width] = "90px !important";
            _TbxSelectedDate.Style["min-width"] = "90px !important";
            // Read-only in the browser, so the value normally comes from the calendar popup or the
            // clear image; the server side still accepts whatever is posted.
            _TbxSelectedDate.Attributes["readonly"] = "readonly";
            // Forwards the inner text box's change notification as this control's
            // SelectedDateChanged, passing the text box's event args through.
            _TbxSelectedDate.TextChanged += (sender, e) => this.OnSelectedDateChange(e);

            // Marks the box with the portal's required-field style; no validator is created here.
            if (this.Required)
                _TbxSelectedDate.CssClass = "dnnFormRequired";

            _DivMain.Controls.Add(_TbxSelectedDate);
        }

        private void PrepeareImages()
        {

            _ImgPopupIndicator.ID = "ImgPopupIndicator";
            _ImgPopupIndicator.Style[HtmlTextWriterStyle.Width] = "16px";
            _ImgPopupIndicator.Style[HtmlTextWriterStyle.Height] = "16px";
            _ImgPopupIndicator.Style[HtmlTextWriterStyle.Cursor] = "pointer";
            _ImgPopupIndicator.Attributes["border"] = "0";
            _ImgPopupIndicator.ImageUrl = this.CalendarImageUrl;

            var imgPopUpContainer = new HtmlGenericControl("span");
            // Non-breaking space spacer so each icon sits apart from the element before it.
            imgPopUpContainer.InnerHtml = "&nbsp;";
            _DivMain.Controls.Add(imgPopUpContainer);
            _DivMain.Controls.Add(_ImgPopupIndicator);

            _ImgClearValue.ID = "ImgClearValue";
            _ImgClearValue.Style[HtmlTextWriterStyle.Width] = "16px";
            _ImgClearValue.Style[HtmlTextWriterStyle.Height] = "16px";
            _ImgClearValue.Style[HtmlTextWriterStyle.Cursor] = "pointer";
            _ImgClearValue.Attributes["border"] = "0";
            // Clears only the browser-side value; the next post sends an empty string, which
            // LoadPostData turns into a null date.
            _ImgClearValue.Attributes["onclick"] = string.Format("document.getElementById('{0}').value='';", this._TbxSelectedDate.ClientID);
            _ImgClearValue.ImageUrl = this.ClearValueImageUrl;

            var clearContainer = new HtmlGenericControl("span");
            clearContainer.InnerHtml = "&nbsp;";
            _DivMain.Controls.Add(clearContainer);
            _DivMain.Controls.Add(_ImgClearValue);
        }

        /// <summary>
        /// Writes each non-empty help text as its own span with HelpCssClass, in the order
        /// required, max date, min date. The spans go straight to the writer and never join
        /// Controls, so they carry no ID or view state.
        /// </summary>
        private void RenderHelpControls(HtmlTextWriter writer)
        {
            if (!this.ShowHelp)
                return;

            var container = new HtmlGenericControl("span");
            if (!string.IsNullOrEmpty(this.RequiredHelp))
            {
                container.Attributes["class"] = this.HelpCssClass;
                container.InnerText = RequiredHelp;
                container.RenderControl(writer);
            }

            if (!string.IsNullOrEmpty(this.MaxDateHelp))
            {
                container = new HtmlGenericControl("span");
                container.Attributes["class"] = this.HelpCssClass;
                container.InnerText = MaxDateHelp;
                container.RenderControl(writer);
            }

            if (!string.IsNullOrEmpty(this.MinDateHelp))
            {
                container = new HtmlGenericControl("span");
                container.Attributes["class"] = this.HelpCssClass;
                container.InnerText = MinDateHelp;
                container.RenderControl(writer);
            }
        }


        #endregion

        #region Popup

        /// <summary>
        /// Every branch reads the DateTime as Gregorian input and differs only in the output call:
        /// ToString for the Shamsi form, ToGString for Gregorian. ByCulture picks the Shamsi form
        /// when the portal setting is "f" or "F".
        /// </summary>
        private string GetDate(DateTime dt)
        {
            switch (this.DateType)
            {
                case DateTypes.FarsiDate:
                    return EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, dt).ToString();

                case DateTypes.GregorianDate:
                    return EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, dt).ToGString();

                default:
                    //Cutture
                    if (DotNetNuke.Services.Localization.Localization.DateType.ToLower() == "f")
                        return EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, dt).ToString();

                    else
                        return EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, dt).ToGString();
            }
        }

        /// <summary>
        /// true where the date is in the Shamsi calendar, as GetDate shows it
        /// </summary>
        private bool IsFarsiDate
        {
            get
            {
                return this.DateType == DateTypes.FarsiDate || (this.DateType == DateTypes.ByCulture && DotNetNuke.Services.Localization.Localization.DateType.ToLower() == "f");
            }
        }

        /// <summary>
        /// Writes the calendar setup script inline; unlike initPopup, it picks "jalali" from the
        /// portal setting alone, whatever DateType is.
        /// </summary>
        private void renderScript(HtmlTextWriter writer)
        {
            var scriptHolder = new HtmlGenericControl("script");
            scriptHolder.Attributes["type"] = "text/javascript";
            scriptHolder.Attributes["language"] = "javascript";

            // The template contains literal JavaScript braces, so placeholders are filled with
            // Replace; string.Format would throw a FormatException on those braces.
            string script = " \nvar {0} = RaldaNoCalendar.setup({ \ninputField     : \"{1}\",   // id of the input field \nbutton         : \"{2}\",   // trigger for the calendar (button ID) \nifFormat       : \"%Y/%m/%d\",       // format of the input field \ndateType\t   : \"{3}\", \nweekNumbers    : true \n}); \n";
            // The script variable is named from the control's ClientID plus a suffix, so several
            // pickers on one page declare separate variables.
            script = script.Replace("{0}", this.ClientID + "__CalendarPopop");
            script = script.Replace("{1}", this._TbxSelectedDate.ClientID);
            script = script.Replace("{2}", this._ImgPopupIndicator.ClientID);
            script = script.Replace("{3}", DotNetNuke.Services.Localization.Localization.DateType.ToLower() == "f" ? "jalali" : "gregorian");

            scriptHolder.InnerHtml = script;

            scriptHolder.RenderControl(writer);
        }

        /// <summary>
        /// Builds the same setup script as renderScript but takes the calendar type from
        /// IsFarsiDate, so the popup and the SelectedDate parser agree. Example: DateType
        /// GregorianDate under a portal setting of "f" yields "gregorian" here.
        /// </summary>
        private string initPopup()
        {
            string script = " \nvar {0} = RaldaNoCalendar.setup({ \ninputField     : \"{1}\",   // id of the input field \nbutton         : \"{2}\",   // trigger for the calendar (button ID) \nifFormat       : \"%Y/%m/%d\",       // format of the input field \ndateType\t   : \"{3}\", \nweekNumbers    : true \n}); \n \n";
            script = script.Replace("{0}", this.ClientID + "__CalendarPopop");
            script = script.Replace("{1}", this._TbxSelectedDate.ClientID);
            script = script.Replace("{2}", this._ImgPopupIndicator.ClientID);
            script = script.Replace("{3}", this.IsFarsiDate ? "jalali" : "gregorian");

            return "<script type='text/javascript' language='javascript'>" + script + "</script>";
        }

        #endregion

        #region CSS

        /// <summary>
        /// Adds the stylesheet link to the page head at most once per page. The scan stops at the
        /// first HtmlLink whose lowercased href contains the path, so a second picker finds the
        /// link added by the first. Page.Header is used directly, so the page needs a server-side
        /// head.
        /// </summary>
        private void AttachCss()
        {
            bool result = false;
            foreach (Control c in this.Page.Header.Controls)
            {
                if (c.GetType() == typeof(HtmlLink))
                {
                    HtmlLink link = (HtmlLink)c;
                    if (link.Attributes["href"].ToLower().Contains("raldano/css/raldano.datapicker.css"))
                    {
                        result = true;
                        break;
                    }
                }
            }

            if (!result)
            {
                var link = new HtmlLink();
                // ResolveUrl turns the app-relative path into a browser path; lowercased, that
                // path still contains the string searched for above.
                link.Attributes.Add("href", ResolveUrl("~/RaldaNo/CSS/RaldaNo.DataPicker.css"));
                link.Attributes.Add("type", "text/css");
                link.Attributes.Add("rel", "stylesheet");

                this.Page.Header.Controls.Add(link);
            }
        }

        #endregion

        #region Javascript

        /// <summary>
        /// add a reference to `DataPicker.js`
        /// </summary>
        private void addDataPickerJS()
        {
            // Stops with an exception when the page has no ScriptManager, since the reference can
            // only be queued on one.
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            if (scriptManager == null)
            {
                throw new Exception("ScriptManager not found.");
            }

            ScriptReference jsReference = new ScriptReference();
            jsReference.Name = "RaldaNo.DatePicker.js";
            jsReference.Path = "~/RaldaNo/JS/RaldaNo.DataPicker.js";

            jsReference.ScriptMode = System.Web.UI.ScriptMode.Debug;

            scriptManager.Scripts.Add(jsReference);
        }

        /// <summary>
        /// add a reference to `DataPicker.Jalali.js`
        /// </summary>
        private void addDataPickerJalaliJS()
        {
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            if (scriptManager == null)
            {
                throw new Exception("ScriptManager not found.");
            }

            ScriptReference jsReference = new ScriptReference();
            jsReference.Name = "RaldaNo.DatePicker.Jalali.js";
            jsReference.Path = "~/RaldaNo/JS/RaldaNo.DataPicker.Jalali.js";

            jsReference.ScriptMode = System.Web.UI.ScriptMode.Debug;

            scriptManager.Scripts.Add(jsReference);
        }

        /// <summary>
        /// add a reference to `DataPicker.Setup.js`
        /// </summary>
        private void addDataPickerSetupJS()
        {
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            if (scriptManager == null)
            {
                throw new Exception("ScriptManager not found.");
            }

            ScriptReference jsReference = new ScriptReference();
            jsReference.Name = "RaldaNo.DatePicker.Setup.js";
            jsReference.Path = "~/RaldaNo/JS/RaldaNo.DataPicker.Setup.js";

            jsReference.ScriptMode = System.Web.UI.ScriptMode.Debug;

            scriptManager.Scripts.Add(jsReference);
        }

        /// <summary>
        /// add a reference to the localization script of the current culture
        /// </summary>
        private void addDataPickerLocalizationJS()
        {
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            if (scriptManager == null)
            {
                throw new Exception("ScriptManager not found.");
            }
            // The file name follows the current thread culture. Example: under culture fa-IR it is
            // Lozalization.fa-IR.js, served from the DatePicker.Localization folder.
            string locFileName = "Lozalization." + System.Threading.Thread.CurrentThread.CurrentCulture.Name + ".js";
            ScriptReference jsReference = new ScriptReference();
            jsReference.Name = locFileName;
            jsReference.Path = "~/RaldaNo/JS/DatePicker.Localization/" + locFileName;

            jsReference.ScriptMode = System.Web.UI.ScriptMode.Debug;

            scriptManager.Scripts.Add(jsReference);
        }

        #endregion

        #region LifeCycle

        /// <summary>
        /// Registers the four script files in order, then the setup script keyed with UniqueID, so
        /// each picker instance gets its own startup entry instead of sharing one.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Same culture-based file name as addDataPickerLocalizationJS builds.
            string locFileName = "Lozalization." + System.Threading.Thread.CurrentThread.CurrentCulture.Name + ".js";

            DotNetNuke.UI.Utilities.MSAJAX.RegisterClientScript(this.Page, "~/RaldaNo/JS/RaldaNo.DataPicker.js");
            DotNetNuke.UI.Utilities.MSAJAX.RegisterClientScript(this.Page, "~/RaldaNo/JS/RaldaNo.DataPicker.Jalali.js");
            DotNetNuke.UI.Utilities.MSAJAX.RegisterClientScript(this.Page, "~/RaldaNo/JS/RaldaNo.DataPicker.Setup.js");
            DotNetNuke.UI.Utilities.MSAJAX.RegisterClientScript(this.Page, "~/RaldaNo/JS/DatePicker.Localization/" + locFileName);

            DotNetNuke.UI.Utilities.MSAJAX.RegisterStartupScript(this.Page, "RaldaNo.DatePicker.Initialize__" + this.UniqueID, this.initPopup());
            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The base call writes the outer tag and the child div; the help spans follow after
            // the closing tag.
            base.Render(writer);
            this.RenderHelpControls(writer);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Children are rebuilt on every request, postbacks included. PrepareTextBox must run
            // before PrepeareImages, because the clear image's onclick embeds the text box
            // ClientID, which is only fully qualified once the box is in the tree.
            this.PrepareMainDiv();
            this.PrepareTextBox();
            this.PrepeareImages();

            this.AttachCss();

            // Only the first request sets the initial text; on postbacks the text box keeps the
            // value restored from view state and posted data.
            if (!Page.IsPostBack)
            {
                // Emptying the box first makes the getter below fall back to the cached field. A
                // date assigned before Load is reformatted; otherwise UseCurrentDate fills in
                // today. Example: UseCurrentDate true and nothing assigned gives DateTime.Now
                // formatted through GetDate.
                _TbxSelectedDate.Text = string.Empty;

                if (SelectedDate == null && UseCurrentDate)
                    _TbxSelectedDate.Text = GetDate(DateTime.Now);

                else if (SelectedDate != null)
                    _TbxSelectedDate.Text = GetDate(SelectedDate.Value);
            }

            base.OnLoad(e);
        }

        #endregion

        #region IPostBackEventHandler Members

        public void RaisePostBackEvent(string eventArgument)
        {

        }

        #endregion

        #region IPostBackDataHandler Members

        /// <summary>
        /// Returns true only when the posted value differs from the current text, which makes the
        /// page call RaisePostDataChangedEvent; an equal value returns false and nothing is raised.
        /// An empty or missing posted value sets the date to null; otherwise it is parsed with the
        /// same Shamsi-or-Gregorian choice as the SelectedDate getter.
        /// </summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string presentValue = this._TbxSelectedDate.Text;
            if ((presentValue == null || !presentValue.Equals(postCollection[postDataKey])))
            {
                this._TbxSelectedDate.Text = postCollection[postDataKey];

                if (!string.IsNullOrEmpty(postCollection[postDataKey]))
                {
                    if (this.IsFarsiDate)
                        _SelectedDate = EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.ShamsiL, postCollection[postDataKey]).toDate;

                    else
                        _SelectedDate = EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, postCollection[postDataKey]).toDate;

                }
                else
                    _SelectedDate = null;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Called by the page only after LoadPostData returned true, once all post data has been
        /// loaded.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
            this.OnSelectedDateChange(EventArgs.Empty);
        }

        #endregion
    }
}
