/*
 * Plain data holders for ECS calculation settings: frame and field parameter sets (min, max,
 * clocks, offset), plus a singular-point table pairing a data value with a frequency.
 */
namespace Telririx.RcpCommon.RcpConverter
{
    public class ECS_SingularPoint
    {
        public int data;
        public uint freq;
    }
    public class ECS_CalcParameters
    {
        public int min;
        public int max;
        public uint sys_clock;
        public uint H_clock;
        public uint offset;
    }
    public class ECS_Information
    {
        public ECS_CalcParameters frame;
        public ECS_CalcParameters field;
        public ECS_SingularPoint[] singular_table;
    }
}
