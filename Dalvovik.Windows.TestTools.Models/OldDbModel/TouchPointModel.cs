/*
 * Stores one touch sample of a stroke as public fields: position, timing, action code, pressure
 * and pen angles. A private flag marks whether the point is filled-in history data.
 */
namespace Dalvovik.Windows.TestTools.Models.OldDbModel
{
    /// <summary>
    /// 老DB文件中的显示轨迹模型
    /// </summary>
    public class TouchPointModel
    {
        public float x;                  // X 坐标[像素值]
        public float y;                  // Y 坐标[像素值]
        public long downTime;            // 触控开始的坐标点为相对于系统启动的毫秒数，其余触点为与前一个点的毫秒间隔
        public int action;               // 触控动作
        public float pressure;           // 触点压力[0-1.0]
        public float tilt;               // 触点笔刷倾角[＋弧度表示]
        public float orientation;        // 触点笔刷倾向角[＋弧度表示]
        /// <summary>
        /// Has no accessor in this class, so only the two constructors set it.
        /// </summary>
        private bool isHistory;          // 是否为补点数据(判断是否为历史坐标)

        /// <summary>
        /// Defaults put the point at the origin with zero time, action and orientation, full
        /// pressure 1.0, tilt 1.0, and not marked as history.
        /// </summary>
        public TouchPointModel()
        {
            x = y = 0;
            downTime = 0;
            action = 0;
            pressure = 1.0f;
            tilt = 1.0f;
            orientation = 0;
            isHistory = false;
        }

        public TouchPointModel(float x, float y, long downTime, int action, float pressure, float tilt, float orientation, bool isHistory)
        {
            this.x = x;
            this.y = y;
            this.downTime = downTime;
            this.action = action;
            this.pressure = pressure;
            this.tilt = tilt;
            this.orientation = orientation;
            this.isHistory = isHistory;
        }
    }
}
