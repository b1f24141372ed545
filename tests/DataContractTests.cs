/*
 * Round-trips the data-transfer objects through DataContractJsonSerializer and checks their
 * derived display properties. It also checks that a stored state with no matching enum member
 * throws, that EmpSlot raises PropertyChanged only on real changes, and that CryptographyHelper
 * gives a fixed hash and checks it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using NUnit.Framework;

namespace MyWork.Linux.Tests
{
    [TestFixture]
    public class DataContractTests
    {
        /// <summary>
        /// Writes with one serializer into memory, rewinds and reads back; without resetting
        /// Position, ReadObject would start at the end of the stream.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Test]
        public void ContractsTravelAsJsonAndShowTheirValues()
        {
            // The time is given in UTC and later compared through ToUniversalTime, so the check
            // holds whichever Kind the serializer hands back.
            var submitted = new DateTime(2026, 3, 4, 10, 30, 0, DateTimeKind.Utc);
            var c = RoundTrip(new CaseDTO {
                Id = 7, Title = "Crash on save", SubmittedOn = submitted,
                SysCaseState = (int)SysCaseState.Resolved, SysCasePriority = (int)SysCasePriority.High,
                SysBugType = (int)SysBugType.Feature, ErrorIds = new List<int> { 3, 5, 8 },
                SubmitedByEmployee = new EmployeeDTO { Id = 2, FirstName = "Ann", LastName = "Lee" },
                Project = new ProjectDTO { Id = 4, ProjectName = "Web" } });
            Assert.AreEqual("Crash on save", c.Title);
            Assert.AreEqual(submitted, c.SubmittedOn.ToUniversalTime());
            // GetSubmitTime is expected to be the local-time long time string of the submit time.
            Assert.AreEqual(submitted.ToLocalTime().ToLongTimeString(), c.GetSubmitTime);
            Assert.AreEqual(SysCaseState.Resolved, c.CaseStateEnum.Value);
            Assert.AreEqual("Resolved", c.CaseStateEnum.ToString());
            Assert.AreEqual(SysCasePriority.High, c.PriorityColorEnum.Value);
            Assert.AreEqual(SysBugType.Feature, c.BugTypeEnum);
            // ErrorIds 3, 5 and 8 are expected to be joined with a comma and a space.
            Assert.AreEqual("3, 5, 8", c.ErrorReportIDs);
            Assert.AreEqual("Ann Lee", c.SubmittedByEmployeeName);
            Assert.AreEqual("Web", c.Project.ToString());

            // GetEnumsWithStrings lists members in declaration order, so index 3 is Closed;
            // assigning it writes the int 3 back into SysCaseState.
            c.CaseStateEnum = EnumHelper.GetEnumsWithStrings<SysCaseState>()[3];
            Assert.AreEqual((int)SysCaseState.Closed, c.SysCaseState);

            var error = RoundTrip(new ErrorReportDTO { Id = 3, Application = "Client", State = (int)SysErrorReportState.Assigned, CaseId = 7 });
            Assert.AreEqual(7, error.CaseId);
            Assert.AreEqual(SysErrorReportState.Assigned, error.ErrorState.Value);
            // ErrorState and ErrorReportState both derive from the single stored State int.
            Assert.AreEqual(SysErrorReportState.Assigned, error.ErrorReportState);

            var comment = RoundTrip(new CommentDTO<SavedFileDTO, SavedFileDTO> {
                Id = 1, Description = "See the log", SysCommentType = (int)SysCommentType.Important,
                SavedFiles = new List<SavedFileDTO> { new SavedFileDTO { FileName = "log.txt", FileContent = new byte[] { 1, 2, 3 } } } });
            Assert.AreEqual(SysCommentType.Important, comment.CommentTypeColorEnum.Value);
            Assert.AreEqual(SysCommentType.Important, comment.CommentType);
            Assert.AreEqual("log.txt", comment.SavedFiles[0].FileName);
            // Byte content of attached files must survive the JSON round trip unchanged.
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3 }, comment.SavedFiles[0].FileContent);
        }

        [Test]
        public void AStoredValueThatNoEnumValueHasThrows()
        {
            // Valid SysCaseState values are 0 to 3, so 9 matches no member; the test pins that
            // reading its text throws InvalidOperationException.
            var c = new CaseDTO { SysCaseState = 9 };
            Assert.Throws<InvalidOperationException>(() => c.CaseStateEnum.ToString());
        }

        [Test]
        public void EmpSlotRaisesPropertyChangedOnARealChangeOnly()
        {
            var slot = new EmpSlot();
            var names = new List<string>();
            slot.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            // Each second assignment repeats the same value, so only two names are recorded.
            slot.IsAccepted = true;
            slot.IsAccepted = true;
            slot.IsSelected = true;
            slot.IsSelected = true;
            CollectionAssert.AreEqual(new[] { "IsAccepted", "IsSelected" }, names);
        }

        [Test]
        public void PasswordHashIsSha256HexOfTheUtf16Text()
        {
            // Encrypt must return exactly this string for "password", and CheckHash must accept it
            // for that text while rejecting text that differs only in letter case.
            const string hash = "e201065d0554652615c320c00a1d5bc8edca469d72c2790e24152d0c1e2b6189";
            Assert.AreEqual(hash, CryptographyHelper.Encrypt("password"));
            Assert.IsTrue(CryptographyHelper.CheckHash("password", hash));
            Assert.IsFalse(CryptographyHelper.CheckHash("Password", hash));
        }
    }
}
