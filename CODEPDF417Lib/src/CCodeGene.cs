namespace CODEPDF417Lib
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E0C47E65-052E-4FC2-9ADA-57D263C69293")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CCodeGeneClass))]
    public interface CCodeGene : ICCodeGene {
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("69FFB8EE-684F-468E-824F-7CE55D89C611")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface _ICCodeGeneEvents {
    }
    
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_ICCodeGeneEvents), typeof(_ICCodeGeneEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface _ICCodeGeneEvents_Event {
    }
}
