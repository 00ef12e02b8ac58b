/*
 * Declares one String query; ServerInfoClientAccess.getServerInfo returns this type.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external
{
    [JavaInterface]
    public interface IServerInfo
    {    
    System.String  getServerSoapVersion();
    }
    }
