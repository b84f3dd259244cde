/*
 * Checks three helpers. AppConfig gives defaults and file settings through the keys of the
 * AppConfigKeys it is built with. Synchronized<T> holds a value behind a lock object.
 * TempFileNameGenerator makes file paths in the temp folder.
 */
using System;
using System.IO;
using Foundation;
using Model.Templates;
using Xunit;

namespace Tests
{
    public class FoundationTests
    {
        [Fact]
        public void AppConfigGivesTheDefaultsAndTemplateLocationsThroughItsKeys()
        {
            // Each setting is read by passing a key from config.Keys to the Defaults or Files
            // indexer.
            var config = new AppConfig(new AppConfigKeys());

            Assert.Equal(TemplateCategory.FreeOfCharge, config.Defaults[config.Keys.DefaultTemplateCategory]);
            Assert.Equal(Guid.Parse("cc26f863-27ce-480e-a589-b3f12f2d6eb0"), config.Defaults[config.Keys.DefaultPlusTemplateId]);
            Assert.Equal(Guid.Parse("7355b633-ac66-4528-8b4d-299faedc9ee9"), config.Defaults[config.Keys.DefaultFreeTemplateId]);
            Assert.Equal("jpg", config.Defaults[config.Keys.CustomTemplateImageFilesExtension]);
            // Custom templates live in a "Templates" folder under the user's Personal (documents)
            // folder.
            var location = config.Files[config.Keys.CustomTemplatesLocation];
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Personal), location);
            Assert.Equal("Templates", Path.GetFileName(location));
            Assert.Equal("otltplx", config.Files[config.Keys.CustomTemplateFileExtension]);
        }

        [Fact]
        public void SynchronizedHoldsWhatWasSetAndThrowsOnASetWithoutALock()
        {
            var holder = new Synchronized<int>(new object());
            holder.Value = 7;
            // Assigning the holder to an int reads its value through an implicit conversion.
            int value = holder;
            Assert.Equal(7, value);

            var unlocked = new Synchronized<int>(null);
            // Without a lock object, setting the value throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => unlocked.Value = 1);
        }

        [Fact]
        public void TempFileNameGeneratorGivesAFreshPathInTheTempFolder()
        {
            var generator = new TempFileNameGenerator();

            var first = generator.GenTempFileNameWithExtension("png");
            var second = generator.GenTempFileNameWithExtension("png");
            // GetTempPath ends with a separator, so one is added to the directory before
            // comparing.
            Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(first) + Path.DirectorySeparatorChar);
            Assert.Equal(".png", Path.GetExtension(first));
            Assert.NotEqual(first, second);
            // Only a path is made; no file is created.
            Assert.False(File.Exists(first));

            // A null extension gives a path with no extension.
            Assert.Equal(string.Empty, Path.GetExtension(generator.GenTempFileNameWithExtension(null)));
        }
    }
}
