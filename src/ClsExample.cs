/*
 * Wraps the Windows event log. CreateLog registers a source and a log under one given name and
 * writes a first Information entry there. Each Write_ method then writes one entry of its own
 * EventLogEntryType through that source. Every write first checks through IsExist that the source
 * is registered and silently does nothing if it is not, so CreateLog must run before any entry can
 * be written. No state is shared between calls: each method makes, uses and disposes its own
 * EventLog object.
 */
using System;
namespace OLEExample
{
	public class ClsExample
	{
		private bool IsExist(string strLogName)
		{
			// SourceExists tests for a registered event source, not a log; since CreateLog gives
			// both the same name, this single check stands for both.
			return System.Diagnostics.EventLog.SourceExists(strLogName);
		}

		// Create the event source and event log

		public bool CreateLog(string strLogName)
		{
			// True only when this call created the source; false both when it already existed and
			// when any step threw, so callers cannot tell those cases apart.
			bool result = false;

			try
			{
				// Creation is skipped for an existing source because CreateEventSource throws when
				// the source is already registered.
				if (IsExist(strLogName) == false)
				{
					// Passing the same string as source and log name binds the source to a custom
					// log of that name rather than to the Application log.
					System.Diagnostics.EventLog.CreateEventSource(strLogName, strLogName);
					System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
					// Source and Log are both set so the first entry goes into the newly created
					// log.
					MyEventLog.Source = strLogName;
					MyEventLog.Log = strLogName;
					MyEventLog.WriteEntry("The " + strLogName + " was successfully initialize component.", System.Diagnostics.EventLogEntryType.Information);
					MyEventLog.Dispose();
					result = true;
				}
			}
			catch(Exception ex)
			{
                result = false;
			}
			return result;
		}

		// write in the application event log of any application error

		public void Write_ERROR_EventLog(string strLogName, string strSource, string strErrDetail)
		{
			// A missing source means no entry is written and no exception reaches the caller.
			if (IsExist(strLogName) == true)
			{
				System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
				try
				{
					MyEventLog.Source = strLogName;
					// The two strings are joined with no separator, so "Import" and "failed" give
					// "Importfailed".
					MyEventLog.WriteEntry(strSource + strErrDetail, System.Diagnostics.EventLogEntryType.Error);
				}
				catch(System.Exception ex)
				{
					// When the first write throws, a second entry of the same type is tried with
					// the prefixed exception message; if that write also throws, the exception
					// leaves the method after finally runs.
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry("ERROR: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
				}
				finally
				{
					// Runs on both the normal and the fallback path, so the EventLog object is
					// always disposed.
					MyEventLog.Dispose();
					MyEventLog = null;
				}
			}
		}

		// write in the application event log of any application warning

		public void Write_WARNING_EventLog(string strLogName, string strSource, string strErrDetail)
		{
			if (IsExist(strLogName) == true)
			{
				System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
				try
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry(strSource + strErrDetail, System.Diagnostics.EventLogEntryType.Warning);
				}
				catch(System.Exception ex)
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry("WARNING: " + ex.Message, System.Diagnostics.EventLogEntryType.Warning);
				}
				finally
				{
					MyEventLog.Dispose();
					MyEventLog = null;
				}
			}
		}

		// write in the application event log of any information

		public void Write_INFO_EventLog(string strLogName, string strSource, string strErrDetail)
		{
			if (IsExist(strLogName) == true)
			{
				System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
				try
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry(strSource + strErrDetail, System.Diagnostics.EventLogEntryType.Information);
				}
				catch(System.Exception ex)
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry("INFORMATION: " + ex.Message, System.Diagnostics.EventLogEntryType.Information);
				}
				finally
				{
					MyEventLog.Dispose();
					MyEventLog = null;
				}
			}
		}

		// write in the application event log of any Failur actions

		public void Write_FAILUR_EventLog(string strLogName, string strSource, string strErrDetail)
		{
			if (IsExist(strLogName) == true)
			{
				System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
				try
				{
					MyEventLog.Source = strLogName;
					// FailureAudit is an audit entry type, which is distinct from the Error type
					// used by Write_ERROR_EventLog.
					MyEventLog.WriteEntry(strSource + strErrDetail, System.Diagnostics.EventLogEntryType.FailureAudit);
				}
				catch(System.Exception ex)
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry("FAILUR: " + ex.Message, System.Diagnostics.EventLogEntryType.FailureAudit);
				}
				finally
				{
					MyEventLog.Dispose();
					MyEventLog = null;				
				}
			}
		}

		// write in the application event log of any success actions

		public void Write_SUCCESS_EventLog(string strLogName, string strSource, string strErrDetail)
		{
			if (IsExist(strLogName) == true)
			{
				System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
				try
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry(strSource + strErrDetail, System.Diagnostics.EventLogEntryType.SuccessAudit);
				}
				catch(System.Exception ex)
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry("FAILUR: " + ex.Message, System.Diagnostics.EventLogEntryType.SuccessAudit);
				}
				finally
				{
					MyEventLog.Dispose();
					MyEventLog = null;
				}
			}
		}
		/// <summary>
		/// Behaves like Write_INFO_EventLog: it writes an Information entry and uses the same
		/// fallback prefix.
		/// </summary>
		public void Write_AUTHOR_EventLog(string strLogName, string strSource, string strErrDetail)
		{
			if (IsExist(strLogName) == true)
			{
				System.Diagnostics.EventLog MyEventLog = new System.Diagnostics.EventLog();
				try
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry(strSource + strErrDetail, System.Diagnostics.EventLogEntryType.Information);
				}
				catch(System.Exception ex)
				{
					MyEventLog.Source = strLogName;
					MyEventLog.WriteEntry("INFORMATION: " + ex.Message, System.Diagnostics.EventLogEntryType.Information);
				}
				finally
				{
					MyEventLog.Dispose();
					MyEventLog = null;
				}
			}
		}

        /// <summary>
        /// Returns a fixed string and does not touch the event log.
        /// </summary>
        public string GetAuthor()
        {
            return "Alex Sample";
        }
    }//end class
}//end namespace
