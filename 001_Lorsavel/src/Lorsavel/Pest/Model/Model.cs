/*
 * Declares tree-format and progress-stage enums, plus delegate signatures for reporting progress
 * messages and exceptions.
 */
using System;
using System.Windows.Forms;

namespace Lorsavel.Pest.Model
{
	public enum TreeType { Xread, Nexus };
	public enum TypeOfProgress { Started, Continuing, Completed };

	public delegate void ProgressListener(string msg, int increment, TypeOfProgress type);
	public delegate void ErrorListener(Exception ex);
}
