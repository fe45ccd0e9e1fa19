/*
 * Declares fixed value sets for operations and their scope, organisation relations, document view
 * scope, login and web-service failures, and reminder kinds; each member has an explicit integer.
 */
using System;

namespace ClassLibrary
{
    public enum Operations
    {
        添加 = 0,
        编辑 = 1,
        查看 =2,
        删除 =3,
        内容审核=4

    }
    public enum OperationScopeType
    {
        本级 = 0,本级及下级=1
    }

    public enum OrganRealation
    {
        上级=0,
        本级=1,
        下级=2,
        其它=3
    }
    public enum DocumentViewScope:int
    {
       本级及上级=0,本级及下级=1,上级本级及下级=2
    }
    public enum  OperatorLoginExceptionType 
    {
        None=0,
        AuthenticationException=1,
        TryOutException=2,
        AccountIsLocked = 3
                     
    }
    /// <summary>
    /// Shared names differ in value from OperatorLoginExceptionType (AuthenticationException is 1
    /// there, 3 here), so map between them by name, not number.
    /// </summary>
    public enum WebServicesExceptionType
    {
        WebException=0,
        SoapException=1,
        Exception=2,
       AuthenticationException=3,
        TryOutException=4,
        HardWareInfoInconsistenceForTry=5,
        UserGetLimitedInMachineCount=6,
        AccountIsLocked=7,
        None=8
}
    public enum MentionType{
        会员生日提醒=0,
        会员事件提醒=1,
        会员升级提醒=2,
        会员欠款提醒=3,
        车辆年审提醒=4,
        车险到期提醒=5,
        车辆保养提醒=6
    }
}
