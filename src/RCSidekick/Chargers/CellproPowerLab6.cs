using Database.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RCSidekick.Chargers
{
    /// <summary>
    /// This is used to convert *.cpllog files to a CellproPowerLab6Model.
    /// </summary>
    class CellproPowerLab6
    {
        /// <summary>
        /// Load, deserialize and filter a *.cpllog file.
        /// *.cpllog files are simply xml files with the extension renamed to *.cpllog.
        /// </summary>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        public List<CellproPowerLab6Model> ParseDataFile(string filePathName)
        {
            // Stays null when the file has no charge data rows, so callers get null rather than an
            // empty list in that case.
            List<CellproPowerLab6Model> data = null;

            // *.cpllog files are simply xml files with the extension renamed to *.cpllog.
            XmlDocument doc = new XmlDocument();
            // Throws on a missing file or malformed XML; nothing here catches it.
            doc.Load(filePathName);

            // Convert xml file into a JObject.
            var jsonText = JsonConvert.SerializeXmlNode(doc);
            // XML attributes come through as "@"-prefixed keys and repeated elements as arrays, so
            // the lookups below depend on that shape.
            var jsonDynamic = JObject.Parse(jsonText);

            // Get the data for this model that's in the file.
            var filteredData = (jsonDynamic["DataSetChg"]["Data"] ?? new JArray()).Select(m => m);

            // Count() runs the query over the Data token again; an empty set skips all parsing and
            // leaves the result null.
            if (filteredData.Count() > 0)
            {
                // We have data for this model.

                #region Initialize values.

                data = new List<CellproPowerLab6Model>();

                // Get the number of cells for this cycle.
                var cells = (int)jsonDynamic["DataSetChg"]["Info"]["Cells"];

                // Load 'Notes' with what the user entered.
                var notes = (string)jsonDynamic["DataSetChg"]["Info"]["Notes"];
                // Only the exact placeholder text, compared without case, is treated as blank; any
                // other text is kept as entered.
                if (string.IsNullOrEmpty(notes) || notes.ToLower() == "enter notes here")
                {
                    // User didn't enter any Notes; make them an empty string.
                    notes = string.Empty;
                }

                #endregion

                // Cycles are walked from 0 up to the highest number, so a missing cycle number just
                // yields no rows.
                var cyclesInFile = filteredData.Max(m => (int)m["Cycle"]);
                // Inclusive bound, so a file whose highest cycle is 2 visits cycles 0, 1 and 2.
                for (var cycle = 0; cycle <= cyclesInFile; cycle++)
                {
                    #region Filter model data by cycle.

                    // Deferred query; it is re-evaluated each time it is enumerated below.
                    var dataForCycle = filteredData
                        .Where(m => m.Value<int>("Cycle") == cycle);

                    // Distinct compares tokens, so each mode value appears once per cycle in
                    // first-seen order.
                    var modes = dataForCycle
                        .Select(m => m["Mode"])
                        .Distinct();

                    #endregion

                    // Each mode token is cast to int here; a non-numeric Mode throws.
                    foreach (int mode in modes)
                    {
                        // A fresh model per mode, but only modes 6 and 8 add it to the list;
                        // others are dropped.
                        var model = new CellproPowerLab6Model();

                        // Set values common to all modes.
                        model.Cells = cells;
                        // Every record in the file shares the same cell count and notes from the
                        // Info block.
                        model.Notes = notes;

                        #region Mode 6 - Charge.

                        // Charge: start values come from the first row of the mode, currents are
                        // maxima over all its rows, and IR from the last row.
                        if (mode == 6)
                        {
                            #region Extract the data.

                            var filteredDataForMode = dataForCycle
                            .Where(m => m.Value<int>("Mode") == mode);

                            // First and Last follow file order, so rows are assumed to be in time
                            // order within a mode.
                            var filteredDataBeginningOfModePhase = filteredDataForMode
                                .First();

                            var filteredDataEndOfModePhase = filteredDataForMode
                                .Last();

                            #endregion

                            #region Add values to the model.

                            model.Mode = filteredDataBeginningOfModePhase.Value<int>("Mode");
                            model.DateTime = filteredDataBeginningOfModePhase.Value<DateTime>("@DateTime");
                            model.PackVolts = filteredDataBeginningOfModePhase.Value<decimal>("PackVolts");
                            // Peak rather than average over the phase; e.g. rows with 1.2 and 1.5
                            // give 1.5.
                            model.SupplyAmps = filteredDataForMode.Max(m => (decimal)m["SupplyAmps"]);
                            model.AvgAmps = filteredDataForMode.Max(m => (decimal)m["AvgAmps"]);

                            // Cell IR values.
                            decimal[] cellIRs = new decimal[16];

                            // Convert data to generic balance port values.
                            for (var j = 0; j < model.Cells; j++)
                            {
                                // Key names are 1-based, e.g. j = 0 reads "Cell1IR".
                                var cell = string.Format("Cell{0}IR", j + 1);
                                // A Cells value above 16 overflows the array, and a missing
                                // CellNIR key fails the cast.
                                cellIRs[j] = (decimal)filteredDataEndOfModePhase[cell];
                            }

                            // Set cell IR values.
                            model.Cell1IR = cellIRs[0];
                            // Cells beyond the pack's count stay 0 because the array starts
                            // zeroed.
                            model.Cell2IR = cellIRs[1];
                            model.Cell3IR = cellIRs[2];
                            model.Cell4IR = cellIRs[3];
                            model.Cell5IR = cellIRs[4];
                            model.Cell6IR = cellIRs[5];
                            model.Cell7IR = cellIRs[6];
                            model.Cell8IR = cellIRs[7];
                            model.Cell9IR = cellIRs[8];
                            model.Cell10IR = cellIRs[9];
                            model.Cell11IR = cellIRs[10];
                            model.Cell12IR = cellIRs[11];
                            model.Cell13IR = cellIRs[12];
                            model.Cell14IR = cellIRs[13];
                            model.Cell15IR = cellIRs[14];
                            model.Cell16IR = cellIRs[15];

                            #endregion

                            // Add the data to the list.
                            data.Add(model);
                        }

                        #endregion

                        #region Mode 8 - Discharge.

                        // Discharge is read exactly as charge above; changes to one branch likely
                        // belong in both.
                        if (mode == 8)
                        {
                            #region Extract the data.

                            var filteredDataForMode = dataForCycle
                            .Where(m => m.Value<int>("Mode") == mode);

                            var filteredDataBeginningOfModePhase = filteredDataForMode
                                .First();

                            var filteredDataEndOfModePhase = filteredDataForMode
                                .Last();

                            #endregion

                            #region Add values to the model.

                            model.Mode = filteredDataBeginningOfModePhase.Value<int>("Mode");
                            model.DateTime = filteredDataBeginningOfModePhase.Value<DateTime>("@DateTime");
                            model.PackVolts = filteredDataBeginningOfModePhase.Value<decimal>("PackVolts");
                            model.SupplyAmps = filteredDataForMode.Max(m => (decimal)m["SupplyAmps"]);
                            model.AvgAmps = filteredDataForMode.Max(m => (decimal)m["AvgAmps"]);

                            // Cell IR values.
                            decimal[] cellIRs = new decimal[16];

                            // Convert data to generic balance port values.
                            for (var j = 0; j < model.Cells; j++)
                            {
                                var cell = string.Format("Cell{0}IR", j + 1);
                                cellIRs[j] = (decimal)filteredDataEndOfModePhase[cell];
                            }

                            // Set cell IR values.
                            model.Cell1IR = cellIRs[0];
                            model.Cell2IR = cellIRs[1];
                            model.Cell3IR = cellIRs[2];
                            model.Cell4IR = cellIRs[3];
                            model.Cell5IR = cellIRs[4];
                            model.Cell6IR = cellIRs[5];
                            model.Cell7IR = cellIRs[6];
                            model.Cell8IR = cellIRs[7];
                            model.Cell9IR = cellIRs[8];
                            model.Cell10IR = cellIRs[9];
                            model.Cell11IR = cellIRs[10];
                            model.Cell12IR = cellIRs[11];
                            model.Cell13IR = cellIRs[12];
                            model.Cell14IR = cellIRs[13];
                            model.Cell15IR = cellIRs[14];
                            model.Cell16IR = cellIRs[15];

                            #endregion

                            // Add the data to the list.
                            data.Add(model);
                        }

                        #endregion

                        #region Mode 7 - RX.

                        // Mode 7 rows are seen but produce no record.
                        if (mode == 7)
                        {
                            // This mode does not offer real data.
                        }

                        #endregion

                        #region Mode 11 - Apply/Release Fuel Packs.

                        // Mode 11 rows are seen but produce no record.
                        if (mode == 11)
                        {
                            // This mode does not offer real data.
                        }

                        #endregion
                    }
                }
            }

            // Records are ordered by cycle, then by first appearance of each mode in that cycle.
            return data;
        }
    }
}
