namespace Net_Devices {
    #region 命令的返回值
    /// <summary>
    /// 命令的返回值
    /// </summary>
    public enum CmdResultState : int {
        /// <summary>
        /// 操作成功
        /// </summary>
        csSuccess = 0,
        /// <summary>
        /// 发送时 CRC 验证错误
        /// </summary>
        csCRCErrorSend = 1,
        /// <summary>
        /// 系统正忙
        /// </summary>
        csBusying = 2,
        /// <summary>
        /// 保存失败
        /// </summary>
        csSaveError = 3,
        /// <summary>
        /// 命令参数错误
        /// </summary>
        csFTypeError = 4,
        /// <summary>
        /// 操作失败
        /// </summary>
        csFailed = 5,
        /// <summary>
        /// 接收时 CRC 验证错误
        /// </summary>
        csCRCErrorReceive = 6,
        /// <summary>
        /// 命令头错误或包的长度错误
        /// </summary>
        csHeadErrorReceive = 7,
        /// <summary>
        /// 未授权
        /// </summary>
        csNoAccredit = 8,
        /// <summary>
        /// 未知
        /// </summary>
        csUnknown = 0xFF,
        /// <summary>
        /// 设备离线（传输超时）: set by this program, above every status byte a device sends
        /// </summary>
        csTimeout = 0x100,
    }
    #endregion

    /// <summary>
    /// As a struct this is copied on assignment, so changing a copy leaves the original area
    /// settings as they were. AreaContent is the only reference field and is null in
    /// default(LED_AreaInfo).
    /// </summary>
    public struct LED_AreaInfo {
        /// <summary>
        /// 颜色
        /// </summary>
        public byte FontColor;
        /// <summary>
        /// 分区编号 
        /// </summary>
        public byte AreaNo;
        /// <summary>
        /// 字体大小
        /// </summary>
        public byte Fontsize;
        /// <summary>
        /// 播方式 0-立即显示1-闪烁2-向左移3-向右移4-向上移5-向下移动6-动态展开7-动态闭合8-飘雪
        /// </summary>
        public byte Mode;
        /// <summary>
        /// Y位置
        /// </summary>
        public short AreaY;
        /// <summary>
        /// 高
        /// </summary>
        public short AreaH;
        /// <summary>
        /// 宽
        /// </summary>
        public short AreaW;
        /// <summary>
        /// 静止时间
        /// </summary>
        public byte StuntIn;
        /// <summary>
        /// 速度 3沙化速度慢 
        /// </summary>
        public byte Speed;
        /// <summary>
        /// 多少个时间单位  2
        /// </summary>
        public short UnitTimes;
        /// <summary>
        /// 显示内容   最大为120的字符串
        /// </summary>
        public string AreaContent;
    }

    /// <summary>
    /// In default(LCD_ParamerInfo) every string field is null and every int field is 0. The camera
    /// port and the picture interval are kept as strings, not numbers.
    /// </summary>
    public struct LCD_ParamerInfo {
        public string parkid;
        public string channelid;
        public string cameraip;
        public string cameraport;
        public string pictimeinterval;
        public int fourGmodel;
        public int exportmodel;
        public string publicid;
        public int version;
        public int show;
    }
}
