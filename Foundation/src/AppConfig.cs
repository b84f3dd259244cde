/*
 * Builds the application's fixed settings when constructed and exposes them as two read-only
 * string-keyed maps: default values and file settings. The constructor stores the key names first,
 * fills both private dictionaries through the Populate methods, then wraps them in read-only
 * views. The key strings come from the supplied AppConfigKeys, so both sides must use the same
 * instance's names to find an entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Model.Templates;

namespace Foundation
{
    public sealed class AppConfig : IAppConfig
    {
        private readonly IDictionary<string, string> _files = new Dictionary<string, string>();
        private readonly IDictionary<string, object> _defaults = new Dictionary<string, object>();

        public AppConfig(AppConfigKeys keys)
        {
            // Keys must be set before the Populate calls, because they read every key name from
            // it; a null argument would make them throw.
            Keys = keys;
            PopulateLocations();
            PopulateDefaults();
            // ReadOnlyDictionary wraps the private dictionary instead of copying it, so callers
            // see its entries but cannot add or change any.
            Defaults = new ReadOnlyDictionary<string, object>(_defaults);
            Files = new ReadOnlyDictionary<string, string>(_files);
        }

        public IReadOnlyDictionary<string, object> Defaults { get; }

        public IReadOnlyDictionary<string, string> Files { get; }

        public AppConfigKeys Keys { get; }

        private void PopulateDefaults()
        {
            // The indexer overwrites on a repeated key, so if two key names were equal the later
            // value would win.
            _defaults[Keys.CustomTemplateImageFilesExtension] = "jpg";
            _defaults[Keys.DefaultTemplateCategory] = TemplateCategory.FreeOfCharge;
            _defaults[Keys.DefaultPlusTemplateId] = TemplateDefinitions.GanttTemplateInternalId;
            _defaults[Keys.DefaultFreeTemplateId] = TemplateDefinitions.MetroTemplateInternalId;
        }

        private void PopulateLocations()
        {
            PopulateCustomTemplatesLocation();
        }

        private void PopulateCustomTemplatesLocation()
        {
            // The folder is a fixed subfolder path under the user's Personal folder, which is
            // Documents on Windows.
            var cutomTemplatesLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Office Timeline", "Templates");
            _files[Keys.CustomTemplatesLocation] = cutomTemplatesLocation;
            // Files holds the templates folder and also their extension, given without a leading
            // dot.
            _files[Keys.CustomTemplateFileExtension] = "otltplx";
        }

        private class TemplateDefinitions
        {
            public static readonly Guid GanttTemplateInternalId = Guid.Parse("cc26f863-27ce-480e-a589-b3f12f2d6eb0");
            public static readonly Guid MetroTemplateInternalId = Guid.Parse("7355b633-ac66-4528-8b4d-299faedc9ee9");
        }
    }
}
