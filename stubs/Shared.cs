// Stand-in for the host's shared components and project data interface, which can't be had here.
namespace LANNOLOR.Welrilio.SharedComponents
{
    public struct Point2D
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }

        public override string ToString()
        {
            return X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + Y.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace LANNOLOR.Welrilio.SharedComponents.Constants
{
    /// <summary>
    /// The network layers a catchment can be delineated from.
    /// </summary>
    public enum Layers
    {
        Nodes,
        LoadPoints,
        Stations,
        Links,
        Weirs,
        Pumps,
        Orifices,
        Valves
    }
}

namespace LANNOLOR.Welrilio.ProjectNodeData.Interface
{
    public interface IProjectData
    {
    }
}
