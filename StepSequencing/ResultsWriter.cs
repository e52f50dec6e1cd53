/*
 * Writes a results report for a rendered sequence as a CSV file and a matching PDF. Log first
 * traverses the tree to find the log path from the last visited step whose log-path output is
 * cached. It then traverses again with a ResultsWriter, which adds to both the CSV and the PDF one
 * row per logged output of each step, or a placeholder row for a step with none. The header and
 * software version rows are added in the constructor, before any step rows.
 */
using System;
using NLog;
using System.IO;
using StepUtilities;
using CsvLib;
using Dna2DLib;
using System.Reflection;

namespace StepSequencing
{
	/// <summary>
	/// Logs the outputs of all executed steps and context in a RenderedSequenceNode tree.
	/// </summary>  
	public class ResultsWriter : RenderedSequenceTraveller
	{
		public class NoLogPathAvailableException : Exception { }

		/// <summary>
		/// Visits every step in traversal order and keeps overwriting LastLogPath, so the last step
		/// with a cached log path wins.
		/// </summary>
		class LastLogPathFinder : RenderedSequenceTraveller
		{
			public string LastLogPath = null;

			void RenderedSequenceTraveller.EnterStepNode(RenderedStepNode node)
			{
				if (node.OutputStorage.LogPathOutput != null && node.OutputStorage.LogPathOutput.IsCached)
				{
					LastLogPath = node.OutputStorage.LogPathOutput.Get();
				}
			}
			void RenderedSequenceTraveller.EnterSetNode(RenderedSetNode node)
			{
				node.Travel(this);
			}
			void RenderedSequenceTraveller.EnterContextNode(RenderedContextNode node)
			{
				node.Travel(this);
			}
		}

		public static void Log(RenderedSetNode root, string setTitle)
		{
			LastLogPathFinder lastLogPathFinder = new LastLogPathFinder();
			root.Travel(lastLogPathFinder);

			string logPath = lastLogPathFinder.LastLogPath;
			// Without any cached log path there is nowhere to write, so Log stops before building
			// any report.
			if (logPath == null)
				throw new NoLogPathAvailableException();

			// The file name is appended as a child of the folder rather than glued onto its last
			// segment.
			logPath = Path.Combine(logPath, setTitle + " Results_" + DotNet.Utils.Formatting.GetTimeStamp() + ".csv");

			ResultsWriter writer = new ResultsWriter(setTitle);
			root.Travel(writer);
			writer.Write(logPath);
		}

		private CSV _csv = new CSV(true);

		private Dna2DLib.PdfReportGenerator _pdfReport;

		class LoggedResultReceiver : StepResultsReceiver
		{
			public int OutputCount { get; private set; }

			private CSV _csv;
			private Dna2DLib.PdfReportGenerator _pdfReport;
			private RenderedStepNode _node;

			public LoggedResultReceiver(CSV csv, Dna2DLib.PdfReportGenerator pdf, RenderedStepNode node)
			{
				this._csv = csv;
				this._pdfReport = pdf;
				this._node = node;

				OutputCount = 0;
			}

			/// <summary>
			/// Adds one row with status, step name, output name and value in columns 0 to 3. The
			/// row is echoed to the PDF with the status padded to 18 characters. The getter is only
			/// called for a Succeeded node; Faulted and every other state record N/A as the value.
			/// </summary>
			internal void Log<T>(string name, Func<T> getter, Func<T, string> converter)
			{
				var row = _csv.Rows.AddNew();

				row[1] = _node.SourceNode.Name;
				row[2] = name;

				if (_node.State == ExecutionState.Succeeded)
				{
					T value = getter();

					row[0] = "Succeeded";
					row[3] = value == null ? "(null)" : converter(value);
				}
				else if (_node.State == ExecutionState.Faulted)
				{
					row[0] = "Failed";
					row[3] = "N/A";
				}
				else
				{
					row[0] = "Not Executed";
					row[3] = "N/A";
				}

				_pdfReport.AddLine(row[0].PadRight(18) + row[1] + "  " + row[2] + "  " + row[3]);

				OutputCount++;
			}

			public void ReceiveDoubleResult(string name, Func<double> output) { Log<double>(name, output, v => v.ToString()); }
			public void ReceiveStringResult(string name, Func<string> output) { Log(name, output, v => v.ToString()); } 
			public void ReceiveIntegerResult(string name, Func<int> output) { Log(name, output, v => v.ToString()); }
			public void ReceiveUIntegerResult(string name, Func<uint> output) { Log(name, output, v => v.ToString()); }
			public void ReceiveBooleanResult(string name, Func<bool> output) { Log(name, output, v => v.ToString()); }
		}

		public void EnterStepNode(RenderedStepNode node)
		{
			LoggedResultReceiver receiver = new LoggedResultReceiver(_csv, _pdfReport, node);
			node.OutputStorage.GetLoggedResults(receiver);
			// OutputCount is incremented by each Log call, so zero means the step reported no
			// logged outputs.
			if (receiver.OutputCount == 0)
			{
				// Add this node to the file, but with no output
				receiver.Log<int>("N/A", () => 0, i => "N/A");
			}
		}

		public void EnterSetNode(RenderedSetNode node)
		{
			node.Travel(this);
		}

		public void EnterContextNode(RenderedContextNode node)
		{
			node.Travel(this);
		}

		/// <summary>
		/// Private because instances are only created by Log. The header row and the entry
		/// assembly's version row come first in both outputs.
		/// </summary>
		private ResultsWriter(string title)
		{
			_pdfReport = new Dna2DLib.PdfReportGenerator();
			_pdfReport.AddLine(title + " Results\r\n\r\n");

			var row = _csv.Rows.AddNew();
			row[0] = "Execution Result";
			row[1] = "Step Name";
			row[2] = "Output Name";
			row[3] = "Output Value";
			_pdfReport.AddLine(row[0].PadRight(18) + row[1] + "  " + row[2] + "  " + row[3]);

			row = _csv.Rows.AddNew();
			row[0] = "None";
			row[1] = "Software Info";
			row[2] = "Version";
			row[3] = Assembly.GetEntryAssembly().GetName().Version.ToString();
			_pdfReport.AddLine(row[0].PadRight(18) + row[1] + "  " + row[2] + "  " + row[3]);
		}

		/// <summary>
		/// The PDF takes the CSV's folder and file name with a .pdf extension, so results/a.csv
		/// also produces results/a.pdf.
		/// </summary>
		private void Write(string path)
		{
			_csv.Write(path);

			var folder = Path.GetDirectoryName(path);
			var file = Path.GetFileNameWithoutExtension(path);
			_pdfReport.SavePdf(Path.Combine(folder, file + ".pdf"));
		}
	}
}
