/*
 * Numbered result codes for restore work. Most carry a Description attribute whose text
 * WelbelorEnum reads back. Names starting with Err mark failures, Res marks outcomes such as
 * completion or restart, and the Common group covers plan, VM and disk checks. Members without a
 * Description, such as Res4102, come back from GetError as their enum name and from GetErrorCode
 * with the fixed unknown-error text.
 */
using System;
using System.ComponentModel;

namespace WELBELOR.HyperV.Common
{
    /// <summary>
    /// The values are explicit and not contiguous, so a cast to int gives the number returned by
    /// GetErrorCode, and each new member must pick an unused number.
    /// </summary>
    public enum ErrCodes
    {
        //磁盘恢复失败
        [Description("磁盘恢复失败")]
        Err4005 = 4005,
        //磁盘合并失败
        [Description("磁盘合并失败")]
        Err4007 = 4007,
        //虚拟机创建失败
        [Description("虚拟机创建失败")]
        Err4010 = 4010,
        //文件夹操作失败
        [Description("文件夹操作失败")]
        Err4018 = 4018,
        //导出到不同主机，不能删除配置文件
        [Description("导出到不同主机，不能删除配置文件")]
        Err4021 = 4021,
        //文件还原(删除)失败
        [Description("文件还原(删除)失败")]
        Err4022 = 4022,
        //没有备份文件
        [Description("没有备份文件")]
        Err4029 = 4029,
        //无法导入磁盘
        [Description("无法导入磁盘")]
        Err4030 = 4030,
        //无法生成配置文件
        [Description("无法生成配置文件")]
        Err4031 = 4031,
        //原配置文件获取（删除）失败，停止操作
        [Description("原配置文件获取失败，停止操作")]
        Err4032 = 4032,
        //生成新配置文件失败
        [Description("生成新配置文件失败")]
        Err4051 = 4051,
        //虚拟机已经存在
        [Description("虚拟机已经存在")]
        Err4052 = 4052,
        //Source disk is not in the expected location /mnt/disk
        [Description("Source disk is not in the expected location /mnt/disk")]
        Err4053 = 4053,
        //重复目录
        [Description("重复目录")]
        Err4054 = 4054,
        //恢复完毕
        [Description("恢复完毕")]
        Res4110 = 4110,

        Err4111 = 4111,
        //恢复取消
        Res4102 = 4102,

        //目标硬盘空间不足
        [Description("目标硬盘空间不足")]
        Err4105 = 4105,

        [Description("导入虚拟机失败")]
        Err4106 = 4106,

        //恢复成功后重启虚机
        [Description("恢复成功后重启虚机")]
        Res4109 = 4109,

        [Description("命令行自动恢复已经完成")]
        Res4111 = 4111,

        /// <summary>
        /// Shares its text with Res4109, so the text alone cannot tell the two apart; compare the
        /// numeric code instead.
        /// </summary>
        [Description("恢复成功后重启虚机")]
        Res4112 = 4112,

        [Description("磁盘初始化失败")]
        Err4113 = 4113,

        //虚拟机证书过期时异常情况提示。
        [Description("虚拟机证书过期")]
        Err4114 = 4114,

        [Description("没有共享磁盘文件地址")]
        Err4115 = 4115,

        //该虚拟机不支持快速恢复!
        [Description("该虚拟机不支持快速恢复。")]
        Common4065 = 4065,

        //定时备份计划不存在!
        [Description("该备份计划不存在。")]
        Common4066 = 4066,

        //需要被恢复的计算机中此备份计划已经存在!
        [Description("需要被恢复的计算机中该备份计划已经存在。")]
        Common4067 = 4067,

        //主机上已经存在一个名为“XXX”的虚拟机
        [Description("主机上已经存在相同的虚拟机。")]
        Common4070 = 4070,

        //没有执行该虚拟机的备份计划!
        [Description("该虚拟机没有备份记录，请先确定备份计划已执行。")]
        Common4071 = 4071,

        //备份文件位置被修改或移除!
        [Description("备份文件位置发生修改或者被移除。")]
        Common4072 = 4072,

        //磁盘没有序列号!
        [Description("磁盘没有序列号。")]
        Common4073 = 4073,

        //虚拟机配置被修改!
        [Description("虚拟机配置被修改。")]
        Common4074 = 4074,

        //磁盘丢失。
        [Description("磁盘丢失。")]
        Common4075 = 4075
    }

}
