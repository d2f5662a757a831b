/*
 * Reads a log name, source and detail from the command line, writes one entry of each kind to that
 * log through ClsExample, then prints each entry's type and message.
 */
using System;
using System.Diagnostics;
using OLEExample;

namespace Example
{
	// Usage: Example <log name> <source> <detail>
	class Program
	{
		static void Main(string[] args)
		{
			// Fewer than three arguments throw IndexOutOfRangeException here, before any log is
			// touched.
			string strLogName = args[0], strSource = args[1], strDetail = args[2];
			ClsExample example = new ClsExample();

			Console.WriteLine(example.CreateLog(strLogName));
			example.Write_ERROR_EventLog(strLogName, strSource, strDetail);
			example.Write_WARNING_EventLog(strLogName, strSource, strDetail);
			example.Write_INFO_EventLog(strLogName, strSource, strDetail);
			example.Write_FAILUR_EventLog(strLogName, strSource, strDetail);
			example.Write_SUCCESS_EventLog(strLogName, strSource, strDetail);
			example.Write_AUTHOR_EventLog(strLogName, strSource, example.GetAuthor());

			foreach (EventLogEntry entry in new EventLog(strLogName).Entries)
				Console.WriteLine(entry.EntryType + " " + entry.Message);
		}
	}
}
