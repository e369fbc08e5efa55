namespace Cleaner
{
    /// <summary>
    /// Represents OvnerFrom class, that can be instand on different items. Base for Windows
    /// </summary>
    public class OvnerForm
    {
        private bool isactive;
        /// <summary>
        /// Gets or sets the current value of IsActive
        /// </summary>
        public bool IsActive
        {
            get { return isactive; }
            set { isactive = value; }
        }

        private bool isvisible;
        /// <summary>
        /// Gets or sets the value, that determines, if form will be visible
        /// </summary>
        public bool IsVisible
        {
            get { return isvisible; }
            set { isvisible = value; }
        }


        public OvnerForm()
        {
            isactive = true;
            isvisible = true;
        }


        /// <summary>
        /// Goes through the properties, so a subclass overriding them is not affected by this,
        /// unlike the parameterless constructor, which sets the fields directly.
        /// </summary>
        public OvnerForm(bool _IsActive, bool _IsVisible)
        {
            IsActive = _IsActive;
            IsVisible = _IsVisible;
        }
    }
}
