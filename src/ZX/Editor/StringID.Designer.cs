using DXVision;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace ZX.Editor
{
    struct StringID
    {
        private string id;


        public StringID(string value)
        {
            this = default(StringID);

            ID = value;
        } // StringID


        public string ID
        {
            get
            {
                return id;
            } // get

            set
            {
                id = value;
            } // set
        } // ID


        #region Implicit operators

        public static implicit operator StringID(string value)
        {
            return new StringID(value);
        } // StringID


        public static implicit operator string(StringID value)
        {
            return value.ID;
        } // string


        #endregion

        #region Public methods

        public TypeCode GetTypeCode()
        {
            return TypeCode.String;
        } // GetTypeCode

        #endregion

    } // StringID


    #region UIScriptEditor

    sealed class UIScriptEditor : UITypeEditor
    {

        #region Constructor (UIScriptEditor)

        public UIScriptEditor() : base()
        {
        } // UIScriptEditor

        #endregion

        #region Public methods override (UITypeEditor)

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        } // GetEditStyle

        #endregion

        #region Public methods override (UITypeEditor)

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            ZXScript script = (ZXScript) value;
            if (editorService != null && script != null)
            {
                using (FEditObject form = new FEditObject())
                {
                    form.Text = "Editing script";
                    form.Size = form.Size.Add(600, 400);

                    ControlScript control = new ControlScript();
                    form.Controls.Remove(form.propertyGrid);
                    form.Controls.Add(control);
                    control.Dock = form.propertyGrid.Dock;
                    control.Location = form.propertyGrid.Location;
                    control.Size = form.propertyGrid.Size;
                    control.Anchor = form.propertyGrid.Anchor;

                    control.LoadScript(script);
                    control.Script = script;

                    editorService.ShowDialog(form);
                    context.PropertyDescriptor.SetValue(context.Instance, script);
                } // using
            } // if
            return value;
        } // EditValue

        #endregion

    } // class UIScriptEditor

    #endregion

    #region ValueTypeTypeConverter

    public sealed class ValueTypeTypeConverter : ExpandableObjectConverter
    {

        #region Constructor (ValueTypeTypeConverter)

        public ValueTypeTypeConverter() : base()
        {
        } // ValueTypeTypeConverter

        #endregion

        #region Public methods (TypeConverter)

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        } // GetCreateInstanceSupported


        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            if (propertyValues == null)
            {
                throw new ArgumentNullException("dictionary is empty");
            } // if

            object instance = Activator.CreateInstance(context.PropertyDescriptor.PropertyType);

            foreach (System.Collections.DictionaryEntry entry in propertyValues)
            {
                var property = context.PropertyDescriptor.PropertyType.GetProperty(entry.Key.ToString());
                if (property != null && property.CanWrite)
                {
                    property.SetValue(instance, Convert.ChangeType(entry.Value, property.PropertyType), null);
                } // if
            } // foreach

            return instance;
        } // CreateInstance

        #endregion

    } // class ValueTypeTypeConverter

    #endregion

} // ZX.Editor
