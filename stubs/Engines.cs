// Stand-ins for the host's connection, slope and processing engines, which can't be had here: each
// writes its call to the host log and reports its progress, a step per item, as the engine would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LANNOLOR.Welrilio.DataModule.Interface.Services;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.Tools.Interface.Services;
using Microsoft.Practices.CompositeUI;

namespace LANNOLOR.Welrilio.Tools.Interface.Services
{
    public interface IGeocoding
    {
        void geocode(WorkItem workItem, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL);
        void geocodeLoadPoints(WorkItem workItem, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL);
        void geocodeStations(WorkItem workItem, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL);
    }

    public interface ICatchmentSlope
    {
        void CalculateSlopeLength(WorkItem workItem, bool overwrite, double minimumSlope, int direction, string lineLayer, string demLayer, int scope);
    }

    public interface ICatchmentProcessing
    {
        void CalculateMOUSEHydrology(WorkItem workItem, double meanVelocity, double iniLoss, double reducFactor, bool fixedCurve, string timeCurve);
        void UpdateImpTable(WorkItem workItem, double value, int scope);
        void Imperviousnes(WorkItem workItem, Dictionary<string, double> layerValues, Dictionary<string, List<double>> ADValues);
    }
}

namespace LANNOLOR.Welrilio.Tools.Interface
{
    internal static class EngineProgress
    {
        internal static void Log(string format, params object[] args)
        {
            HostLog.Write(string.Format(CultureInfo.InvariantCulture, format, args));
        }

        internal static void Report(WorkItem workItem, object sender, string msg)
        {
            workItem.EventTopics["StatusUpdate"].Fire(sender, new StatusInfoEventArgs(msg));
        }

        /// <summary>
        /// Reports the start with the item count as sender, a step per item of the table, then the end.
        /// </summary>
        internal static void Steps(WorkItem workItem, string table, Func<int, string> started, string finished)
        {
            List<string> items = workItem.Services.Get<IDataTableContainer>(true)[table].GetMUIDs();
            Report(workItem, items.Count, started(items.Count));
            foreach (string item in items)
                Report(workItem, item, item);
            Report(workItem, items.Count, finished);
        }
    }

    public class GeocodingEngine : IGeocoding
    {
        public void geocode(WorkItem workItem, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL)
        {
            Connect(workItem, "geocode", "msm_Catchment", netWorkType, maxDistance, connectionType, maxDiameter, itemSQL);
        }

        public void geocodeLoadPoints(WorkItem workItem, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL)
        {
            Connect(workItem, "geocodeLoadPoints", "msm_LoadPoint", netWorkType, maxDistance, connectionType, maxDiameter, itemSQL);
        }

        public void geocodeStations(WorkItem workItem, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL)
        {
            Connect(workItem, "geocodeStations", "m_Station", netWorkType, maxDistance, connectionType, maxDiameter, itemSQL);
        }

        private static void Connect(WorkItem workItem, string call, string table, int netWorkType, double maxDistance, int connectionType, double maxDiameter, string itemSQL)
        {
            EngineProgress.Log("IGeocoding.{0}(netWorkType={1}, maxDistance={2}, connectionType={3}, maxDiameter={4}, itemSQL={5})",
                call, netWorkType, maxDistance, connectionType, maxDiameter, itemSQL);
            EngineProgress.Steps(workItem, table, count => "Started.", "Finished.");
        }
    }

    public class CatchmentSlopeEngine : ICatchmentSlope
    {
        public void CalculateSlopeLength(WorkItem workItem, bool overwrite, double minimumSlope, int direction, string lineLayer, string demLayer, int scope)
        {
            EngineProgress.Log("ICatchmentSlope.CalculateSlopeLength(overwrite={0}, minimumSlope={1}, direction={2}, lineLayer={3}, demLayer={4}, scope={5})",
                overwrite, minimumSlope, direction, lineLayer, demLayer, scope);
            EngineProgress.Steps(workItem, "msm_Catchment", count => "start" + count, "finished");
        }
    }

    public class CatchmentProcessingEngine : ICatchmentProcessing
    {
        public void CalculateMOUSEHydrology(WorkItem workItem, double meanVelocity, double iniLoss, double reducFactor, bool fixedCurve, string timeCurve)
        {
            EngineProgress.Log("ICatchmentProcessing.CalculateMOUSEHydrology(meanVelocity={0}, iniLoss={1}, reducFactor={2}, fixedCurve={3}, timeCurve={4})",
                meanVelocity, iniLoss, reducFactor, fixedCurve, timeCurve);
            EngineProgress.Steps(workItem, "msm_Catchment", count => "Started.", "Finished.");
        }

        public void UpdateImpTable(WorkItem workItem, double value, int scope)
        {
            EngineProgress.Log("ICatchmentProcessing.UpdateImpTable(value={0}, scope={1})", value, scope);
            EngineProgress.Steps(workItem, "msm_Catchment", count => "Started.", "Finished.");
        }

        public void Imperviousnes(WorkItem workItem, Dictionary<string, double> layerValues, Dictionary<string, List<double>> ADValues)
        {
            EngineProgress.Log("ICatchmentProcessing.Imperviousnes(layers={0}, components={1})",
                string.Join("; ", layerValues.Select(layer => string.Format(CultureInfo.InvariantCulture, "{0}={1}", layer.Key, layer.Value))),
                ADValues == null ? "" : string.Join("; ", ADValues.Select(component => component.Key + "=" + string.Join(",", component.Value.Select(v => v.ToString(CultureInfo.InvariantCulture))))));
            EngineProgress.Steps(workItem, "msm_Catchment", count => "Started.", "Finished.");
        }
    }
}
