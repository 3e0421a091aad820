using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace EVLALIO.GalviVan.Model
{
    public class User
    {
        public int UserId { get; set; }
        public string Nsrsbh { get; set; }
        public string Nsrmc { get; set; }
        public string Skpbh { get; set; }
        public string Swjgmc { get; set; }
        public string Swjgdm { get; set; }

        public List<string> Fplxdm { get; set; }
        /// <summary>
        /// Raw regex match results rather than parsed values.
        /// </summary>
        public MatchCollection Jzsj { get; set; }
        /// <summary>
        /// Same as Jzsj: unparsed matches, null until assigned.
        /// </summary>
        public MatchCollection Zsyfs { get; set; }
        public List<string> FxDetailInfo { get; set; }
        /// <summary>
        /// 行业信息上传 次数
        /// </summary>
        public int ExecutionNumber { get; set; }
        /// <summary>
        /// 行业信息上传 刷新次数
        /// </summary>
        public int FreshenNumber { get; set; }
        /// <summary>
        /// 行业信息上传 进程状态
        /// </summary>
        public bool ThreadIsRunning { get; set; }
        /// <summary>
        /// 行业信息上传 是否专属客服
        /// </summary>
        public string ZhuanShuKeFu { get; set; }

        /// <summary>
        /// （富友Pos机）是否为普通VIP
        /// </summary>
        public bool IsMember { get; set; }

        /// <summary>
        /// （富友Pos机）普通VIP服务开通的剩余金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// （富友Pos机）普通VIP服务开通的总金额
        /// </summary>
        public decimal ServiceAmount { get; set; }

        /// <summary>
        /// 申请会员的缴费金额
        /// </summary>
        public decimal MemberAmount { get; set; }

        /// <summary>
        /// （富友Pos机）VIP特权权益图片地址
        /// </summary>
        public string MemberImg { get; set; }

        /// <summary>
        /// （富友Pos机）租借Pos机的倒计时
        /// </summary>
        public int CountDown { get; set; }

        /// <summary>
        /// （富友Pos机）磁盘类型
        /// </summary>
        public int DiskType { get; set; }

        /// <summary>
        /// 运营平台需要签的合同
        /// </summary>
        public DataTable dtCompanyInfo { get; set; }

        /// <summary>
        /// 开票合同信息
        /// </summary>
        public DataTable dtKpContract { get; set; }

        /// <summary>
        /// 收款员合同信息
        /// </summary>
        public DataTable dtSkwContract { get; set; }

        /// <summary>
        /// 开票合同展示名称
        /// </summary>
        public string kaipiao_contract_show_name { get; set; }
        /// <summary>
        /// 平台服务费名称
        /// </summary>
        public string platform_service_name { get; set; }
        /// <summary>
        /// 平台服务费金额
        /// </summary>
        public decimal platform_service_amount { get; set; }
        /// <summary>
        /// CA证书的过期时间
        /// </summary>        
        public DateTime ExpDate { get; set; } = DateTime.Now;
    }
}
