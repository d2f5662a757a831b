/*
 * xUnit tests that check ClsExample against Mono's local event log store, kept in a random temp
 * folder chosen once per process. Each test makes a fresh log name, usually calls CreateLog first,
 * invokes a writer directly or by reflection, then reads the log back and checks entry count, type
 * and message.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OLEExample.Tests
{
	public class ClsExampleTests
	{
		// Mono's event log reads this variable process-wide, so it is set once, before the first call.
		static ClsExampleTests()
		{
			// The random file name keeps separate test runs from seeing each other's logs.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
		}

		private readonly ClsExample cls = new ClsExample();

		// Each test gets a log of its own.
		private static string NewLogName()
		{
			// The prefix letter plus 32 hex digits of a dashless GUID makes a name no other test
			// will reuse.
			return "T" + Guid.NewGuid().ToString("N");
		}

		private static EventLogEntry[] Entries(string strLogName)
		{
			EventLogEntryCollection entries = new EventLog(strLogName).Entries;
			EventLogEntry[] result = new EventLogEntry[entries.Count];
			// Copying to an array lets tests use Assert.Single and index entries in write order.
			entries.CopyTo(result, 0);
			return result;
		}

		[Fact]
		public void CreateLog_NewName_RegistersLogAndWritesFirstEntry()
		{
			string name = NewLogName();

			Assert.True(cls.CreateLog(name));

			EventLogEntry entry = Assert.Single(Entries(name));
			Assert.Equal(EventLogEntryType.Information, entry.EntryType);
			Assert.Equal("The " + name + " was successfully initialize component.", entry.Message);
		}

		[Fact]
		public void CreateLog_ExistingName_ReturnsFalseAndWritesNothing()
		{
			string name = NewLogName();
			cls.CreateLog(name);

			// A second CreateLog on the same name must report false and add no second
			// initialization entry.
			Assert.False(cls.CreateLog(name));
			Assert.Single(Entries(name));
		}

		[Theory]
		[InlineData(nameof(ClsExample.Write_ERROR_EventLog), EventLogEntryType.Error)]
		[InlineData(nameof(ClsExample.Write_WARNING_EventLog), EventLogEntryType.Warning)]
		[InlineData(nameof(ClsExample.Write_INFO_EventLog), EventLogEntryType.Information)]
		[InlineData(nameof(ClsExample.Write_FAILUR_EventLog), EventLogEntryType.FailureAudit)]
		[InlineData(nameof(ClsExample.Write_SUCCESS_EventLog), EventLogEntryType.SuccessAudit)]
		public void Write_CreatedLog_AddsEntryOfItsTypeWithSourceAndDetail(string method, EventLogEntryType type)
		{
			string name = NewLogName();
			cls.CreateLog(name);

			// Reflection lets one theory cover the five writers with the same arguments: log name,
			// source, detail.
			typeof(ClsExample).GetMethod(method).Invoke(cls, new object[] { name, "Main", "failed" });

			EventLogEntry[] entries = Entries(name);
			// Index 0 is the entry CreateLog wrote and index 1 the writer's; the message joins
			// source and detail with no separator, so "Main" and "failed" give "Mainfailed".
			Assert.Equal(2, entries.Length);
			Assert.Equal(type, entries[1].EntryType);
			Assert.Equal("Mainfailed", entries[1].Message);
		}

		[Fact]
		public void Write_AUTHOR_EventLog_WithGetAuthor_AddsInformationEntryNamingTheAuthor()
		{
			string name = NewLogName();
			cls.CreateLog(name);

			cls.Write_AUTHOR_EventLog(name, "Main", cls.GetAuthor());

			EventLogEntry[] entries = Entries(name);
			Assert.Equal(2, entries.Length);
			Assert.Equal(EventLogEntryType.Information, entries[1].EntryType);
			Assert.Equal("MainAlex Sample", entries[1].Message);
		}

		[Theory]
		[InlineData(nameof(ClsExample.Write_ERROR_EventLog))]
		[InlineData(nameof(ClsExample.Write_WARNING_EventLog))]
		[InlineData(nameof(ClsExample.Write_INFO_EventLog))]
		[InlineData(nameof(ClsExample.Write_FAILUR_EventLog))]
		[InlineData(nameof(ClsExample.Write_SUCCESS_EventLog))]
		[InlineData(nameof(ClsExample.Write_AUTHOR_EventLog))]
		public void Write_LogNeverCreated_WritesNothingAndThrowsNothing(string method)
		{
			string name = NewLogName();

			typeof(ClsExample).GetMethod(method).Invoke(cls, new object[] { name, "Main", "failed" });

			// Reaching this line means Invoke threw nothing; the check is that the log name never
			// became an event source.
			Assert.False(EventLog.SourceExists(name));
		}
	}
}
