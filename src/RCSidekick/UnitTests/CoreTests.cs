/*
 * Checks that helpers kept in more than one place behave alike: the result DTO after an XML round
 * trip, the rated pack voltage and the numeric key filter, each in every copy reachable here. It
 * also checks the log wrapper's logger names and levels. The extern alias lets types from the
 * assembly aliased core be named with the core:: prefix beside same-named types from other
 * references. The copies are gathered in arrays or a test case source, so each meets the same
 * cases.
 */
extern alias core;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using NLog;
using NLog.Config;
using NLog.Targets;
using NUnit.Framework;

namespace RCSidekick.UnitTests
{
    [TestFixture]
    public class CoreTests
    {
        /// <summary>
        /// Writes the value to a string and reads it back with the same serializer, so the asserts
        /// see only what survives the XML form, not the object that went in.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                using (StringReader reader = new StringReader(writer.ToString()))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
        }

        [Test]
        public void BothResultDtosRoundTripThroughXmlSerializer()
        {
            // Result holds a number, a string and a null, so each kind of entry crosses the round
            // trip; the list repeats coreResult with an empty DTO between the two.
            core::RCSidekick.Core.Dto.ResultDto<string> coreResult = new core::RCSidekick.Core.Dto.ResultDto<string>() { Success = true, PrimaryMessage = "Saved", PrimaryResult = "B1" };
            coreResult.Result.Add("Cycles", 3);
            coreResult.Result.Add("Label", "B1");
            coreResult.Result.Add("Note", null);
            List<core::RCSidekick.Core.Dto.ResultDto<string>> coreRead = RoundTrip(new List<core::RCSidekick.Core.Dto.ResultDto<string>>() { coreResult, new core::RCSidekick.Core.Dto.ResultDto<string>() { PrimaryMessage = "Empty" }, coreResult });
            // After reading back, the null Note comes out of ResultString as an empty string, and
            // the third item, the second reference to coreResult, still carries its message.
            Assert.AreEqual(new object[] { true, "Saved", "B1", 3, "B1", "", "Empty", "Saved" }, new object[] { coreRead[0].Success, coreRead[0].PrimaryMessage, coreRead[0].PrimaryResult, coreRead[0].Result["Cycles"], coreRead[0].ResultString("Label"), coreRead[0].ResultString("Note"), coreRead[1].PrimaryMessage, coreRead[2].PrimaryMessage });

            RCSidekick.Dto.ResultDto<int> result = new RCSidekick.Dto.ResultDto<int>() { Success = true, PrimaryMessage = "Counted", PrimaryResult = 7 };
            result.Result.Add("Rate", 1.5m);
            result.Result.Add("Label", "B2");
            result.Result.Add("Note", null);
            List<RCSidekick.Dto.ResultDto<int>> read = RoundTrip(new List<RCSidekick.Dto.ResultDto<int>>() { result, new RCSidekick.Dto.ResultDto<int>() { PrimaryMessage = "Empty" }, result });
            Assert.AreEqual(new object[] { true, "Counted", 7, 1.5m, "B2", "", "Empty", "Counted" }, new object[] { read[0].Success, read[0].PrimaryMessage, read[0].PrimaryResult, read[0].Result["Rate"], read[0].ResultString("Label"), read[0].ResultString("Note"), read[1].PrimaryMessage, read[2].PrimaryMessage });
        }

        [Test]
        public void LogFactoryWritesUnderTheCallersClassAndMember()
        {
            // Each event renders as logger, level, message and exception message joined by pipes,
            // and MemoryTarget keeps the rendered lines in order in Logs.
            MemoryTarget target = new MemoryTarget() { Layout = "${logger}|${level}|${message}|${exception}" };
            LoggingConfiguration configuration = new LoggingConfiguration();
            configuration.AddRuleForAllLevels(target);
            LogManager.Configuration = configuration;

            core::RCSidekick.Core.Utilities.LogFactory log = new core::RCSidekick.Core.Utilities.LogFactory();
            Exception ex = new InvalidOperationException("boom");
            // Heartbeat takes no message and is expected at Info with the text Heartbeat; each
            // Exception variant logs at its own level and adds the exception's message.
            log.Heartbeat(GetType());
            log.Trace(GetType(), "t");
            log.TraceException(GetType(), "te", ex);
            log.Debug(GetType(), "d");
            log.DebugException(GetType(), "de", ex);
            log.Info(GetType(), "i");
            log.InfoException(GetType(), "ie", ex);
            log.Error(GetType(), "e");
            log.ErrorException(GetType(), "ee", ex);
            log.Info(null, "no class");
            // Clearing the configuration keeps later tests from writing into this target.
            LogManager.Configuration = null;

            // The expected logger name is the passed type's full name, a dot and the calling
            // member; with a null type only the dot and the member remain, as the last expected
            // line shows.
            string origin = "RCSidekick.UnitTests.CoreTests.LogFactoryWritesUnderTheCallersClassAndMember|";
            Assert.AreEqual(new[]
            {
                origin + "Info|Heartbeat|", origin + "Trace|t|", origin + "Trace|te|boom", origin + "Debug|d|", origin + "Debug|de|boom",
                origin + "Info|i|", origin + "Info|ie|boom", origin + "Error|e|", origin + "Error|ee|boom",
                ".LogFactoryWritesUnderTheCallersClassAndMember|Info|no class|"
            }, target.Logs);
        }

        [Test]
        public void RatedPackVoltageIsCellsTimesTheRatingInEveryCopy()
        {
            // 3 cells × 3.7 per cell gives 11.1 in every copy, and a missing rating gives null
            // rather than zero.
            Func<int, decimal?, decimal?>[] copies =
            {
                core::RCSidekick.Core.Utilities.BatteryUtilities.GetRatedPackVoltage,
                RCSidekick.Core.Utilities.BatteryUtilities.GetRatedPackVoltage,
                RCSidekick.Utilities.BatteryUtilities.GetRatedPackVoltage
            };
            foreach (Func<int, decimal?, decimal?> copy in copies)
            {
                Assert.AreEqual(11.1m, copy(3, 3.7m));
                Assert.IsNull(copy(3, null));
            }
        }

        /// <summary>
        /// Matches the OnlyNumeric signature, so the three static methods can share one array and
        /// one test body.
        /// </summary>
        public delegate bool OnlyNumeric(TextBox controlText, char key, bool allowDecimal, int precision, bool allowNegative);

        private static readonly OnlyNumeric[] KeyFilters =
        {
            core::RCSidekick.Core.Utilities.TextUtilities.OnlyNumeric,
            RCSidekick.Core.Utilities.TextUtilities.OnlyNumeric,
            RCSidekick.Utilities.TextUtilities.OnlyNumeric
        };

        [TestCaseSource(nameof(KeyFilters))]
        public void OnlyNumericRefusesWhatItDoesNotAllow(OnlyNumeric refused)
        {
            // Puts the text in a fresh box with the caret at its end and asks the filter with
            // precision 2; true means the key was refused.
            Func<string, char, bool, bool, bool> typed = (text, key, allowDecimal, allowNegative) =>
            {
                using (TextBox box = new TextBox() { Text = text })
                {
                    box.Select(box.Text.Length, 0);
                    return refused(box, key, allowDecimal, 2, allowNegative);
                }
            };

            Assert.IsTrue(typed("1", 'a', true, true));
            // A digit passes even when decimals are off, while a point needs allowDecimal and is
            // refused once one is present.
            Assert.IsFalse(typed("1", '5', false, false));
            Assert.IsTrue(typed("1", '.', false, false));
            Assert.IsFalse(typed("1", '.', true, false));
            Assert.IsTrue(typed("1.2", '.', true, false));
            // With precision 2, "1.2" takes another digit but "1.23" refuses a third decimal
            // digit; backspace still passes at full precision.
            Assert.IsFalse(typed("1.2", '3', true, false));
            Assert.IsTrue(typed("1.23", '4', true, false));
            Assert.IsFalse(typed("1.23", '\b', true, false));
            // A minus on an empty box passes only when negatives are allowed, and is refused after
            // a digit.
            Assert.IsTrue(typed("", '-', true, false));
            Assert.IsFalse(typed("", '-', true, true));
            Assert.IsTrue(typed("1", '-', true, true));

            using (TextBox box = new TextBox() { Text = "1.23" })
            {
                // With all text selected the filter refuses a letter and leaves the text as it
                // was.
                box.SelectAll();
                Assert.IsTrue(refused(box, 'a', true, 2, false));
                Assert.AreEqual("1.23", box.Text);
                // With the caret at the start, the '4' that was refused at the end goes through,
                // so the decimal count depends on where the key would land.
                box.Select(0, 0);
                Assert.IsFalse(refused(box, '4', true, 2, false));
            }
        }
    }
}
