/*
 * Declares two enums marked for data-contract serialization, one of instrument types and one of
 * Mars regions, each numbering its members from an Unknown member at zero.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Dallas.Services;

namespace Microsoft.Dallas.Services
{
    /// <summary>
    /// With DataContract and EnumMember, each member is serialized by its name, so renaming a
    /// member changes the serialized form that other parties must read.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum InstrumentType
    {
        /// <summary>
        /// Zero is the default value of any unset enum field, so an uninitialized instrument reads
        /// as Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOLA = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThemisIR = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThemisVIS = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CTX = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOC = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HiRise = 6,
    }
    
    /// <summary>
    /// Enum of the supported Mars regions
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum MarsRegion
    {
        /// <summary>
        /// As in InstrumentType, zero is the default, so an unset region reads as Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VallesMarineris = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XantheTerra = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LunaePlanum = 3,
    }
}
