namespace EnvDTE {
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Find Interface
    /// </summary>
    [GuidAttribute("40D4B9B6-739B-4965-8D65-692AEC692266")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("FindReplace")]
    [ComImport()]
    public interface Find {
        
        /// <summary>
        /// Getter and Setter for Action property.
        /// </summary>
        vsFindAction Action {
            // The get and put halves of one COM property share a dispatch ID, so both accessors
            // must carry the same value.
            [DispIdAttribute(3)]
            get;
            // vsFindAction starts at 1, so default(vsFindAction), which is 0, names no member; set
            // an explicit action.
            [DispIdAttribute(3)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for FindWhat property.
        /// </summary>
        string FindWhat {
            // BStr marshals the string as a COM BSTR in both directions, matching the property's
            // declared type.
            [DispIdAttribute(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(4)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for MatchCase property.
        /// </summary>
        bool MatchCase {
            [DispIdAttribute(5)]
            get;
            [DispIdAttribute(5)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for MatchWholeWord property.
        /// </summary>
        bool MatchWholeWord {
            [DispIdAttribute(6)]
            get;
            [DispIdAttribute(6)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for MatchInHiddenText property.
        /// </summary>
        bool MatchInHiddenText {
            [DispIdAttribute(7)]
            get;
            [DispIdAttribute(7)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for SearchSubfolders property.
        /// </summary>
        bool SearchSubfolders {
            // Dispatch IDs skip values here and elsewhere (7 to 9, 11 to 13); each is fixed by the
            // COM type, so don't renumber them to close gaps.
            [DispIdAttribute(9)]
            get;
            [DispIdAttribute(9)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for PatternSyntax property.
        /// </summary>
        vsFindPatternSyntax PatternSyntax {
            [DispIdAttribute(11)]
            get;
            [DispIdAttribute(11)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for Target property.
        /// </summary>
        vsFindTarget Target {
            // vsFindTarget also starts at 1, so a zero Target is not a named member.
            [DispIdAttribute(13)]
            get;
            [DispIdAttribute(13)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for FilesOfType property.
        /// </summary>
        string FilesOfType {
            [DispIdAttribute(15)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(15)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Getter and Setter for ResultsLocation property.
        /// </summary>
        vsFindResultsLocation ResultsLocation {
            [DispIdAttribute(16)]
            get;
            [DispIdAttribute(16)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Execute method.
        /// </summary>
        [DispIdAttribute(17)]
        vsFindResult Execute();
    }
}
