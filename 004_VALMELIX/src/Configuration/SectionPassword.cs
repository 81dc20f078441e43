/*
 * Password section stored under the INI section named Config, keeping one string parameter of up
 * to 32 characters.
 */
using VALMELIX.Helpers;

using IniParser.Model;

namespace VALMELIX.Configuration
{
    public class SectionPassword : Section
    {
        public ParamString Password;

        public SectionPassword(FileData fileData) :
            base(fileData, "Config")
        {
            Caption = mAppText.PasswordText;
            // The default is the hash of the built-in default password, not its plain text.
            Password = new ParamString(Utils.GetPasswordHash(Properties.Resources.DefaultPassword), 32, "");

            InitVariables();
        }


        protected override void SetSupportedCulture()
        {
        }
    }
}
