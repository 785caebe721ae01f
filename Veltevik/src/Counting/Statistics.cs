/*
 * Keeps log statistics in two types. LoggerSummary pairs a fixed logger name with a full-log count
 * and a filtered count that SetCounts can replace later. LogCounters tracks the record total,
 * distinct thread and logger names, and per-level counts, and reports changes through
 * OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Counting
{
	internal sealed class Placeholder
	{
		public Placeholder()
		{
		}
	}

	internal sealed class LoggerSummary
	{
		/// <summary>
		/// Set only in the constructor, so the name, and with it the hash code, stays the same
		/// while SetCounts changes the counts.
		/// </summary>
		private readonly string mLogger;
		private int mFullLog;
		private int mFiltered;

		public string Name
		{
			get { return mLogger; }
		}

		public string DisplayName
		{
			get { return Name + ": "; }
		}

		public int FullLog
		{
			get { return mFullLog; }
			private set { mFullLog = value; }
		}

		public int Filtered
		{
			get { return mFiltered; }
			private set { mFiltered = value; }
		}

		internal LoggerSummary( string name, int fullLog, int filtered )
		{
			mLogger = name;
			this.FullLog = fullLog;
			this.Filtered = filtered;
		}

		internal void SetCounts( int fullLog, int filtered )
		{
			this.FullLog = fullLog;
			this.Filtered = filtered;
		}

		public override string ToString()
		{
			return Name;
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}

		public override bool Equals( object obj )
		{
			// The same instance matches at once; otherwise two summaries are equal when their
			// names match ordinally, which agrees with the string hash used in GetHashCode.
			if ( base.Equals( obj ) ) return true;
			var other = obj as LoggerSummary;
			if ( other is null ) return false;
			return Name.Equals( other.Name, StringComparison.Ordinal );
		}
	}

	internal sealed partial class LogCounters
		:
		INotifyPropertyChanged
	{
		/// <summary>
		/// Sets hold each name once, so Threads and Loggers count distinct names, and adding a name
		/// again leaves the count unchanged.
		/// </summary>
		private HashSet<string> mThreads
		= new HashSet<string>();

		private HashSet<string> mLoggers
		= new HashSet<string>();

		private int mRecords;

		public int Records
		{
			get
			{
				return mRecords;
			}

			// Unlike the level setters, this raises a notification even when the value is
			// unchanged.
			private set
			{
				mRecords = value;
				OnPropertyChanged( nameof( Records ) );
			}
		}

		public int Threads { get { return mThreads.Count; } }
		public int Loggers { get { return mLoggers.Count; } }

		private int mDebug;

		public int Debug
		{
			get
			{
				return mDebug;
			}

			private set
			{
				// Returning early on an equal value means listeners hear only about real changes.
				if ( value == mDebug )
					return;

				mDebug = value;
				OnPropertyChanged( nameof( Debug ) );
			}
		}

		private int mInfo;

		public int Info
		{
			get
			{
				return mInfo;
			}

			private set
			{
				if ( value == mInfo )
					return;

				mInfo = value;
				OnPropertyChanged( nameof( Info ) );
			}
		}

		private int mWarn;

		public int Warn
		{
			get
			{
				return mWarn;
			}

			private set
			{
				if ( value == mWarn )
					return;

				mWarn = value;
				OnPropertyChanged( nameof( Warn ) );
			}
		}

		private int mError;

		public int Error
		{
			get
			{
				return mError;
			}

			private set
			{
				if ( value == mError )
					return;

				mError = value;
				OnPropertyChanged( nameof( Error ) );
			}
		}

		private int mFiltered;

		private bool mbSubsumeStatistics;

		private PropertyChangedEventHandler mPropertyChanged;
	}
}
