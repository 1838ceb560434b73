namespace CyvaRix
{
    /// <summary>
    /// Contact pages of this report: name, title, address, phones and e-mail of one contact
    /// (CyvaRix/Data/ContactInfoXX), on 004's General Information page.
    /// </summary>
    public class frmContactInfo : frmGeneralInformationPage
    {
        protected frmContactInfo(string Node, string Title)
            : base(new[] { "Name", "Title", "Address", "OfficePhone", "CellPhone", "AltPhone", "EMail" },
                   new[] { "Name:", "Title:", "Address:", "Office Phone:", "Cell Phone:", "Alternate Phone:", "E-Mail:" },
                   Node, Title) { }
    }

    public class frmContactInfoWS : frmContactInfo { public frmContactInfoWS() : base("ContactInfoWS", "Contact Information - Water System Manager/Superintendent") { } }
    public class frmContactInfoPA : frmContactInfo { public frmContactInfoPA() : base("ContactInfoPA", "Contact Information - Plant A") { } }
    public class frmContactInfoPB : frmContactInfo { public frmContactInfoPB() : base("ContactInfoPB", "Contact Information - Plant B") { } }
    public class frmContactInfoPC : frmContactInfo { public frmContactInfoPC() : base("ContactInfoPC", "Contact Information - Plant C") { } }
    public class frmContactInfoDist : frmContactInfo { public frmContactInfoDist() : base("ContactInfoDist", "Contact Information - Distribution") { } }
    public class frmContactInfoMOR : frmContactInfo { public frmContactInfoMOR() : base("ContactInfoMOR", "Contact Information - MOR Contact") { } }
}
