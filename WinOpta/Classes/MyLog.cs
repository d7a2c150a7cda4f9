using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections.Generic;

namespace WinOpta.Classes
{
	/// <summary>
	/// Handler for log lines raised by traced objects.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="line"></param>
	[Serializable, System.Runtime.InteropServices.ComVisible(true)]
	public delegate void WinOptaLogEventHandler( object sender, string line );


	/// <summary>
	/// Writes log lines to a file and collects the static Log events of registered types.
	/// </summary>
	public class WinOptaLog
	{
		/// <summary>
		/// Stays null when the file cannot be opened; both Log methods then write nothing.
		/// </summary>
		private StreamWriter m_File = null;
		private List<Type> m_LogTypes = new List<Type>();


		/// <summary>
		/// Constructor.
		/// </summary>
		public WinOptaLog( string fileName )
		{
			try
			{
				this.m_File = new StreamWriter( fileName, false, Encoding.Unicode );
				if ( this.m_File != null )
				{
					// Flushes every line so the file stays current even if the process ends
					// without closing the writer.
					this.m_File.AutoFlush = true;
					this.Log( this, DateTime.Now.ToString( "G" ) );
				}
			}
			catch ( Exception )
			{
				// The file could not be opened, so this write is dropped.
				this.Log( this, DateTime.Now.ToString( "G" ) );
			}
		}


		public void Add( object obj )
		{
			if ( obj == null ) return;
			this.Add( obj.GetType() );
		}
		public void Add( Type type )
		{
			// have to remember types already processed
			// dont force log type to be derived from Iwsp as this class may be used to trace other objects too
			if ( this.m_LogTypes.Contains( type ) ) return;

			// convert event to handle.
			MethodInfo eventHandler = typeof( WinOptaLog ).GetMethod( "Log", BindingFlags.Instance | BindingFlags.NonPublic );
			if ( eventHandler == null ) return;
			while ( type != null )
			{
				EventInfo eventInfo = type.GetEvent( "Log", BindingFlags.Public | BindingFlags.Static );
				if ( eventInfo != null )
				{
					// Binds the protected Log(object, string) so the event's sender is passed
					// through and its type name prefixes the line; the final true makes binding
					// failures throw instead of returning null.
					Delegate handler = Delegate.CreateDelegate( typeof( WinOptaLogEventHandler ), this, eventHandler, true );
					// Static event, so the target argument is not used for the subscription.
					eventInfo.AddEventHandler( this, handler );
					this.m_LogTypes.Add( type );
				}
				type = type.BaseType;
				// Stops at a base type already hooked so its static event is not subscribed twice,
				// which would write each line twice.
				if ( this.m_LogTypes.Contains( type ) ) break;
			}
		}
		protected void Log( object sender, string line )
		{
			try
			{
				// Write errors are swallowed so logging never breaks the caller.
				if ( this.m_File == null || this.m_File.BaseStream == null || this.m_File.BaseStream.CanWrite == false ) return;
				if ( sender == null ) this.m_File.WriteLine( line );
				else this.m_File.WriteLine( "{0} : {1}", sender.GetType().ToString(), line );
			}
			catch ( System.IO.IOException )
			{
			}
		}
		public void Log( string line )
		{
			try
			{
				if ( this.m_File == null || this.m_File.BaseStream == null || this.m_File.BaseStream.CanWrite == false ) return;
				this.m_File.WriteLine( line );
			}
			catch ( System.IO.IOException )
			{
			}
		}


	}
}
