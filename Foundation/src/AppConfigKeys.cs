/*
 * Supplies the string names under which AppConfig stores and looks up its settings.
 */
namespace Foundation
{
    public class AppConfigKeys
    {
        /// <summary>
        /// Each property returns its own name as a fixed string, so renaming one changes the key
        /// that lookups must use.
        /// </summary>
        public string CustomTemplatesLocation { get { return "CustomTemplatesLocation"; }}
        public string CustomTemplateFileExtension { get { return "CustomTemplateFileExtension"; } }
        public string CustomTemplateImageFilesExtension { get { return "CustomTemplateImageFilesExtension"; } }
        public string DefaultTemplateCategory { get { return "DefaultTemplateCategory"; } }
        public string DefaultPlusTemplateId { get { return "DefaultPlusTemplateId"; } }
        public string DefaultFreeTemplateId { get { return "DefaultFreeTemplateId"; } }
    }
}
