/*
 * Writes point-in-time survey exports as CSV: a tally file that holds only a header row, plus
 * header and value rows for core and COH flat survey records. Each flat property becomes one
 * column, followed by one 0/1 column per multiselect answer option. Headers and values must walk
 * the same lookups in the same order so every value sits under its header. The isUber flag must
 * match between the two writers, since it drops siteid and surveynum in both. A tally write
 * failure is logged and then rethrown, wrapped.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using AutoMapper;
using CsvHelper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS;
using HIFIS.ENUMS.Labels;
using HIFIS.IMAGE;
using NHIS.Models.Export;
using NLog;
using PiTSPDATIntake = NHIS.Models.Export.PiTSPDATIntake;

namespace HIFIS.DOMAIN.BusinessRules
{
	internal partial class PitEventsBusinessRules : BaseBusinessRules
	{
		private void CreateTallyCsv(string EXPORT_FOLDER_PATH)
		{
			// The fixed file name is overwritten on each call because the writer opens with append
			// set to false.
			string fullPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTTally.csv");
			try
			{
				using (StreamWriter streamWriter = new StreamWriter(fullPath, append: false, encodingType))
				{
					using (CsvWriter csvWriter = new CsvWriter(streamWriter))
					{
						// Automatic header generation is off, because the column names below are
						// written by hand as the only record in the file.
						csvWriter.Configuration.HasHeaderRecord = false;

						csvWriter.WriteField("siteid");
						csvWriter.WriteField("shelternam");
						csvWriter.WriteField("placename");
						csvWriter.WriteField("location");
						csvWriter.WriteField("lname");
						csvWriter.WriteField("fname");
						csvWriter.WriteField("cpermanent");
						csvWriter.WriteField("dtonight");
						csvWriter.WriteField("reasonso");
						csvWriter.WriteField("obshomeles");
						csvWriter.WriteField("obsgender");
						csvWriter.WriteField("obsage");
						csvWriter.WriteField("hmlssindic");
						csvWriter.NextRecord();
					}
				}
			}
			catch (Exception innerEx)
			{
				// Wraps the original error as the inner exception, with a message formatted with
				// the file name.
				Exception ex = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTTally.csv"), innerEx);
				string errorMessage =
					ex.Message + "\n" +
					" STACKTRACE: \n" + ex.StackTrace + "\n" +
					" INNER EXCEPTION: \n" + ex.InnerException;
				ErrorContract errorContract = new ErrorContract()
				{
					DateCreated = DateTime.Now,
					Message = errorMessage
				};
				// Logs the message and stack trace first, so the failure is recorded before the
				// exception propagates to the caller.
				errorsBusinessRules.Log(errorContract);
				throw ex;
			}
		}

		/// <summary>
		/// New class for storing multiselect values for questions
		/// </summary>
		private class QuestionMultiSelectLookups
		{
			/// <summary>
			/// A value of 1 selects core questions and 2 selects COH questions, as the header and
			/// value writers filter them.
			/// </summary>
			public short QuestionCat { get; set; }
			public int QuestionNo { get; set; }
			/// <summary>
			/// Compared against fixed GUID strings to give particular questions their own prefix or
			/// position.
			/// </summary>
			public string GUID { get; set; }
			/// <summary>
			/// Answer options. Each option whose LegacyID is not 0 yields one column.
			/// </summary>
			public List<PiTLookup> MultiValues { get; set; }
		}
		
		/// <summary>
		/// Write headers for multi select questions in CSV file
		/// </summary>
		/// <param name="csvWriter"></param>
		/// <param name="prefix">Question prefix in CSV file</param>
		/// <param name="multiValues">List of multiselect question answer values</param>
		/// <param name="useName">Write multiselect names rather than answer value</param>
		/// <param name="isEnglish">Language selection for lookup values</param>
		private void WriteCsvMultiSelectHeaders(CsvWriter csvWriter, string prefix, List<PiTLookup> multiValues,
			bool useName = false, bool isEnglish = true)
		{
			// Omit any answers with 0 (Other) answer named as "Other". We do not need these.
			// We need to also write a 'u' prefixed for any unrecognised legacy values.
			multiValues = multiValues?.Where(mv => mv.LegacyID != 0).ToList();

			// A null list writes no columns. The matching values writer also writes none in that
			// case.
			if (multiValues != null)
			{
				if (useName)
				{
					foreach (PiTLookup dd in multiValues.OrderBy(dd => dd.ID))
					{
						string dataName = isEnglish ? dd.NameE : dd.NameF;
						// For example, "Couch surfing" becomes "Couchsurfing", then "couchs" after
						// cutting to six characters and lowercasing, giving "q5_couchs" with
						// prefix "q5_". Shorter names are kept whole.
						string dataDI = new string(dataName.Where(c => char.IsLetterOrDigit(c)).ToArray());
						dataDI = dataDI.Substring(0, dataDI.Length > 6 ? 6 : dataDI.Length).ToLower();
						csvWriter.WriteField(prefix + dataDI);
					}
				}
				else
				{
					var legacyValues = multiValues.Where(dd => dd.LegacyID != null).OrderBy(dd => dd.LegacyID).ToList();
					var nonLegacyValues = multiValues.Where(dd => dd.LegacyID == null).OrderBy(dd => dd.ID).ToList();
					// Legacy options come first, ordered by LegacyID, then the others by ID with a
					// "u" marker. For example, LegacyIDs 3 and 1 plus non-legacy ID 42 with prefix
					// "q5_" give q5_1, q5_3, q5_u42.
					foreach (PiTLookup dd in multiValues.Where(dd => dd.LegacyID != null).OrderBy(dd => dd.LegacyID))
						csvWriter.WriteField(prefix + dd.LegacyID);
					foreach (PiTLookup dd in multiValues.Where(dd => dd.LegacyID == null).OrderBy(dd => dd.ID))
						csvWriter.WriteField(prefix + "u" + dd.ID);
				}
			}
		}

		/// <summary>
		/// Write values for multi select questions
		/// </summary>
		/// <param name="csvWriter"></param>
		/// <param name="multiValues">Question multiselect answer values</param>
		/// <param name="multiAnswers">List of IDs for multiselect values</param>
		private void WriteCsvMultiSelectValues(CsvWriter csvWriter, List<PiTLookup> multiValues,
			List<int?> multiAnswers)
		{
			// If either list is null, no fields are written.
			if (multiValues != null && multiAnswers != null)
			{
				// Uses the same LegacyID 0 exclusion and the same ordering as the header writer,
				// so each flag lands in its column.
				multiValues = multiValues.Where(mv => mv.LegacyID != 0).ToList();
				foreach (PiTLookup dd in multiValues.Where(dd => dd.LegacyID != null).OrderBy(dd => dd.LegacyID))
					csvWriter.WriteField(multiAnswers.Any(a => a == dd.ID) ? "1" : "0");
				foreach (PiTLookup dd in multiValues.Where(dd => dd.LegacyID == null).OrderBy(dd => dd.ID))
					csvWriter.WriteField(multiAnswers.Any(a => a == dd.ID) ? "1" : "0");
			}
		}

		private void WritePiTCsvHeaders(CsvWriter csvWriter, List<QuestionMultiSelectLookups> QuestionMultiValues,
			bool isCOH = false, bool isUber = false)
		{
			if (!isCOH)
			{
				// Header names come from reflection over the same type whose property array the
				// values writer reads, so names and values pair up.
				PropertyInfo[] PiTCoreProp = typeof(PiTCoreFlat).GetProperties();
				foreach (PropertyInfo p in PiTCoreProp)
				{
					csvWriter.WriteField(p.Name);
				}

				if (QuestionMultiValues != null)
				{
					foreach (QuestionMultiSelectLookups qmv in QuestionMultiValues.Where(qmv => qmv.QuestionCat == 1)
						         .OrderBy(qmv => qmv.QuestionNo))
					{
						// This question gets a zero-padded prefix. For example, QuestionNo 5 gives
						// "q05_", while other questions use the plain number, such as "q12_".
						if (qmv.GUID == "C4839CE3-E565-46B1-845E-DEB733F5F136")
						{
							WriteCsvMultiSelectHeaders(csvWriter, "q0" + qmv.QuestionNo + "_", qmv.MultiValues, false,
								isEnglish: true);
						}
						else
						{
							WriteCsvMultiSelectHeaders(csvWriter, "q" + qmv.QuestionNo + "_", qmv.MultiValues, false,
								isEnglish: true);
						}
					}
				}
			}
			else
			{
				PropertyInfo[] PiTCohProp = typeof(PiTCOHFlat).GetProperties();
				if (!isUber)
				{
					foreach (PropertyInfo p in PiTCohProp)
					{
						csvWriter.WriteField(p.Name);
					}
				}
				else
				{
					foreach (PropertyInfo p in PiTCohProp)
					{
						// Uber output leaves out siteid and surveynum. WritePiTCsvValues skips the
						// same two properties when isUber is set.
						if (p.Name != "siteid" && p.Name != "surveynum")
							csvWriter.WriteField(p.Name);
					}
				}

				if (QuestionMultiValues != null)
				{
					// The question with this GUID is written first with the fixed prefix "q05_",
					// before the category 2 questions.
					foreach (QuestionMultiSelectLookups qmv in QuestionMultiValues.Where(qmv =>
						         qmv.GUID == "11D1978F-87EE-4E71-8B14-E61505BA8E2A"))
					{
						WriteCsvMultiSelectHeaders(csvWriter, "q05_", qmv.MultiValues, useName: false, isEnglish: true);
					}

					foreach (QuestionMultiSelectLookups qmv in QuestionMultiValues.Where(qmv => qmv.QuestionCat == 2)
						         .OrderBy(qmv => qmv.QuestionNo))
					{
						// Pads the number to two digits, so 3 gives "c03_" and 12 gives "c12_".
						WriteCsvMultiSelectHeaders(csvWriter, "c" + qmv.QuestionNo.ToString().PadLeft(2, '0') + "_",
							qmv.MultiValues, useName: false, isEnglish: true);
					}
				}
			}
		}

		private void WritePiTCsvValues(CsvWriter csvWriter, object surv,
			List<QuestionMultiSelectLookups> QuestionMultiValues,
			SurveyMultiSelectAnswer multiSelectAnswers, bool isUber = false)
		{
			// The runtime type of surv picks the column layout. Any other type writes nothing.
			if (surv is PiTCoreFlat)
			{
				PropertyInfo[] PiTCoreProp = typeof(PiTCoreFlat).GetProperties();
				foreach (PropertyInfo p in PiTCoreProp)
				{
					// Null properties become empty fields, so the column count stays the same.
					object val = p.GetValue(surv) ?? "";

					// Insert invisible characters to retain formatting rather than using Excel's truncation of leading zeros or interp of hypens.
					// Currently for surveynum and famheadnum.
					if (p.Name == "surveynum")
					{
						// For example, 7 becomes a non-breaking space followed by "0007".
						val = "\u00A0" + val.ToString().PadLeft(4, '0');
					}

					if (p.Name == "famheadnum")
					{
						val = "\u00A0" + val.ToString().PadLeft(4, '0');
					}

					csvWriter.WriteField(val);
				}

				// With answers present, QuestionMultiValues is enumerated directly, so it must be
				// non-null here.
				if (multiSelectAnswers != null)
				{
					// Uses the same category filter and QuestionNo order as the core header
					// branch.
					foreach (QuestionMultiSelectLookups qmv in QuestionMultiValues.Where(qmv => qmv.QuestionCat == 1)
						         .OrderBy(qmv => qmv.QuestionNo))
						WriteCsvMultiSelectValues(csvWriter, qmv.MultiValues, multiSelectAnswers.SelectedValues);
				}
			}
			else if (surv is PiTCOHFlat)
			{
				PropertyInfo[] PiTCohProp = typeof(PiTCOHFlat).GetProperties();
				// The Uber branch writes raw values with no padding, since surveynum is not among
				// its columns.
				if (!isUber)
				{
					foreach (PropertyInfo p in PiTCohProp)
					{
						object val = p.GetValue(surv) ?? "";
						// Insert invisible characters to retain formatting rather than using Excel's truncation of leading zeros or interp of hypens.
						// Currently only for surveynum.
						if (p.Name == "surveynum")
						{
							val = "\u00A0" + val.ToString().PadLeft(4, '0');
						}

						csvWriter.WriteField(val);
					}
				}
				else
				{
					foreach (PropertyInfo p in PiTCohProp)
					{
						// Omit siteid and surveynum
						if (p.Name != "siteid" && p.Name != "surveynum")
							csvWriter.WriteField(p.GetValue(surv) ?? "");
					}
				}

				if (multiSelectAnswers != null)
				{
					// Keeps the header order: the GUID-matched question first, then category 2
					// questions by QuestionNo.
					foreach (QuestionMultiSelectLookups qmv in QuestionMultiValues.Where(qmv =>
						         qmv.GUID == "11D1978F-87EE-4E71-8B14-E61505BA8E2A"))
						WriteCsvMultiSelectValues(csvWriter, qmv.MultiValues, multiSelectAnswers.SelectedValues);

					foreach (QuestionMultiSelectLookups qmv in QuestionMultiValues.Where(qmv => qmv.QuestionCat == 2)
						         .OrderBy(qmv => qmv.QuestionNo))
						WriteCsvMultiSelectValues(csvWriter, qmv.MultiValues, multiSelectAnswers.SelectedValues);
				}
			}
		}
		
		/// <summary>
		/// Static, so its entries are shared by all instances for the life of the process.
		/// </summary>
		public static Dictionary<int, string> exportProgress = new Dictionary<int, string>();
	}
}
