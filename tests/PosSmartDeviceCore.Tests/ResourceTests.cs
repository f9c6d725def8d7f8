/*
 * Checks that every concrete print section, built both with and without the gcc flag, names only
 * resource ids present in both the Arabic and English string tables, and that each item fits
 * inside its section's column count. Read loads one embedded resource into a string dictionary.
 * The test also checks that each language table yields five line patterns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// Keys and values are cast to string, so a non-string entry throws; ToDictionary also
        /// throws on a duplicate key.
        /// </summary>
        private static Dictionary<string, string> Read(string resource)
        {
            using (var reader = new ResourceReader(typeof(PrintSection).Assembly.GetManifestResourceStream(resource)))
                return reader.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => (string)e.Value);
        }

        [Fact]
        public void EveryResourceIdOfEverySectionIsInBothLanguagesAndEveryItemWithinItsColumns()
        {
            var languages = new[] { Constants.Constants.ResourceArabicFullName, Constants.Constants.ResourceEnglishFullName }.Select(Read).ToList();
            Type[] types;
            try { types = typeof(PrintSection).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types; } // the views' types do not load without WPF
            var sectionTypes = types.Where(t => t != null && typeof(PrintSection).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            // Guards against a reflection result that finds too few sections, which would let the
            // loop below pass with little or nothing checked.
            Assert.True(sectionTypes.Count > 15);

            foreach (var gcc in new[] { false, true })
                foreach (var type in sectionTypes)
                {
                    var constructor = type.GetConstructors().First();
                    // Only the first public constructor is used. Each bool parameter receives the
                    // current gcc flag, and every other parameter receives its declared default
                    // value.
                    var arguments = constructor.GetParameters().Select(p => p.ParameterType == typeof(bool) ? (object)gcc : p.DefaultValue).ToArray();
                    var section = (PrintSection)constructor.Invoke(arguments);
                    // Null and empty ids are skipped, so an item that has no value id or default
                    // id is not reported.
                    var ids = section.Items.SelectMany(i => new[] { i.ResourceId, i.ResourceValueId, i.ResourceDefaultValueId })
                        .Append(section.ResourceId).Where(id => !string.IsNullOrEmpty(id));
                    foreach (var id in ids)
                        Assert.All(languages, strings => Assert.True(strings.ContainsKey(id), $"{type.Name}: {id}"));
                    // A section with no default layout, or one with zero columns, skips the bounds
                    // check.
                    int columns = section.DefaultSectionLayout?.ColumnsCount ?? 0;
                    if (columns > 0)
                        foreach (var item in section.Items)
                            Assert.True(item.ItemLayout.Column + Math.Max(item.ItemLayout.ColumnSpan, 1) <= columns, $"{type.Name}: {item.Key}");
                }

            Assert.All(languages, strings => Assert.Equal(5, LinePatternsHelper.GetLinePatterns(strings).Count));
        }
    }
}
