using System.Collections.Generic;
using System.ComponentModel;
using Veltevik.LogViewer.Log;

namespace Counting
{
	/// <summary>
	/// The counting half of LogCounters: the counts of a view's records by level, and its
	/// distinct threads and loggers.
	/// </summary>
	internal sealed partial class LogCounters
	{
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { mPropertyChanged += value; }
			remove { mPropertyChanged -= value; }
		}

		/// <summary>
		/// Adds the items to the counts. Fatal entries count as errors.
		/// </summary>
		internal void Count( IEnumerable<LogItem> items )
		{
			int records = 0, debug = 0, info = 0, warn = 0, error = 0;
			int threads = Threads, loggers = Loggers;
			foreach ( var item in items )
			{
				records++;
				switch ( item.LogLevel )
				{
					case LogLevel.Debug: debug++; break;
					case LogLevel.Info: info++; break;
					case LogLevel.Warn: warn++; break;
					case LogLevel.Error:
					case LogLevel.Fatal: error++; break;
				}
				if ( item.Thread != null ) mThreads.Add( item.Thread );
				if ( item.Logger != null ) mLoggers.Add( item.Logger );
			}
			Debug += debug;
			Info += info;
			Warn += warn;
			Error += error;
			if ( threads != Threads ) OnPropertyChanged( nameof( Threads ) );
			if ( loggers != Loggers ) OnPropertyChanged( nameof( Loggers ) );
			Records += records;
		}

		/// <summary>
		/// Sets every count back to zero.
		/// </summary>
		internal void Reset()
		{
			mThreads.Clear();
			mLoggers.Clear();
			Debug = Info = Warn = Error = 0;
			OnPropertyChanged( nameof( Threads ) );
			OnPropertyChanged( nameof( Loggers ) );
			Records = 0;
		}

		public override string ToString()
		{
			return $"Records: {Records}   Debug: {Debug}   Info: {Info}   Warn: {Warn}   Error: {Error}   Threads: {Threads}   Loggers: {Loggers}";
		}

		private void OnPropertyChanged( string name )
		{
			mPropertyChanged?.Invoke( this, new PropertyChangedEventArgs( name ) );
		}
	}
}
