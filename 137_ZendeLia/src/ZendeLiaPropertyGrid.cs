using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaPropertyGrid : PropertyGrid
	{
        // Member variables  
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor  
        /// </summary>
        public ZendeLiaPropertyGrid()
        {
            InitializeComponent();
        }

        /// <summary>  
        /// Clean up any resources being used.  
        /// </summary> 
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.Name = "ZendeLiaPropertyGrid";
		}
		
		/// <summary>
		/// Every tab the grid asks for is replaced by an ZendeLiaPropertyTab, so properties are
		/// shown with the categories the component supplies.
		/// </summary>
		protected override System.Windows.Forms.Design.PropertyTab CreatePropertyTab(Type tabType)
		{		
			return new ZendeLiaPropertyTab();	
		}
	}

    public class ZendeLiaPropertyTab : System.Windows.Forms.Design.PropertyTab
    {
        public ZendeLiaPropertyTab()
        {
        }

        public override string TabName
        {
            get
            {
                return "";
            }
        }

        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig;

            // If we are passed any attributes, we have to pass them in to get properties.
            if(attributes != null)
            {
                orig = TypeDescriptor.GetProperties(component, attributes);
            }
            else
            {
                orig = TypeDescriptor.GetProperties(component);
            }

            // Retrieve the property list
            ICustomPropertyList PropList = (ICustomPropertyList)(component);

            PropertyDescriptor[] pdc = new PropertyDescriptor[PropList.PublicProperties.Count];
            int count = 0;

            for (int i = 0; i < PropList.PublicProperties.Count; i++)
            {
                // We need to find the original PropertyDescriptor because it stores the "key" needed in GetValue/SetValue.
                PropertyDescriptor p = orig.Find(PropList.PublicProperties[i].Name, true);
                if (p == null)
                {
                    continue;
                }

                // The original descriptor is wrapped with a new CategoryAttribute, so the grid
                // groups by the listed category instead of the declared one.
                pdc[count++] = TypeDescriptor.CreateProperty(p.ComponentType, 
                    p, new System.Attribute[1] { new CategoryAttribute(PropList.PublicProperties[i].Category) });
            }

            // We can't create a PropertyDescriptorCollection using Add()s, so...
            Array.Resize(ref pdc, count);
            return new PropertyDescriptorCollection(pdc);
        }
    }
}
