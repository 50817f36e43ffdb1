/*
 * Turns text rules of the form "template parameter operator value" into objects that point,
 * through reflection, at one property of the entity or command default parameters, and then
 * renders each rule as player-facing text and an icon. ParseList splits a semicolon-separated
 * list, expands entries that name a map condition into that condition's own modifiers, and builds
 * every other entry with the constructor. The constructor normalizes the text, reads four
 * space-separated tokens and maps the operator character. It then resolves the template type
 * through two name prefixes and looks the parameter up on ZXEntityDefaultParams or
 * ZXCommandDefaultParams. Description, ShowDescription and ProjectImage only read this parsed
 * state, with GetSpanishDescription supplying the signed value text that Description embeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.Commands;
using ZX.Entities;

namespace ZX
{
    /// <summary>
    /// Holds one parsed rule; every field is filled by the constructor through the property
    /// setters, and any of them may stay unset when parsing stops early.
    /// </summary>
    sealed class ZXParameterModificator
    {
        /// <summary>
        /// Records which defaults class Property was taken from and chooses the branch that
        /// Description follows.
        /// </summary>
        public enum ZXParametersType
        {
            Entity,
            Command
        }

        /// <summary>
        /// Keeps its zero value, Entity, whenever the constructor returns before assigning it, so
        /// objects that never resolved a template still take Description's entity branch.
        /// </summary>
        private ZXParametersType mParametersType;
        /// <summary>
        /// Null when parsing stopped early or when the template type is neither a ZXEntity nor a
        /// ZXCommand subclass.
        /// </summary>
        private System.Reflection.PropertyInfo mProperty;
        private string mTemplateName;
        /// <summary>
        /// Assigned only at the very end of a successful parse, so it is null on every early
        /// return; Description's command branch tests for that null.
        /// </summary>
        private System.Type mTemplateType;
        private string mParameter;
        private ZXParameterOperator mOperator;
        private string mValue;

        public ZXParameterModificator( string args )
        {
            // Stripping newline, tab and carriage return lets a rule written across several lines
            // parse as one. The five Replace calls then rewrite string-table substrings before the
            // split; they chain, so each one sees the output of the previous one.
            args = args.RemoveCharacters( new char[ ] { '\n', '\t', '\r' } ).Replace( StringTable.Lookup( -474389705 ), StringTable.Lookup( -474373430 ) ).Replace( StringTable.Lookup( -474389854 ), StringTable.Lookup( -474412760 ) ).Replace( StringTable.Lookup( -474370597 ), StringTable.Lookup( -474441436 ) ).Replace( StringTable.Lookup( -474404968 ), StringTable.Lookup( -474442030 ) ).Replace( StringTable.Lookup( -474371068 ), StringTable.Lookup( -474442024 ) );
            string[] lArgs = args.Split( true, new char[ ] { ' ' } );
            // Any other token count gives no property and an empty value, so applying the rule
            // changes nothing. With a debugger attached it throws; otherwise the object is kept.
            if ( lArgs.Length == 4 )
            {
                TemplateName = lArgs[ 0 ];
                Parameter = lArgs[ 1 ];
                // Only the first character of the operator token is read, so a token such as "+="
                // yields Add and the rest is ignored. An unsupported character throws from
                // getZXParameterOperator even without a debugger, unlike the other failures in
                // this constructor.
                Operator = getZXParameterOperator( lArgs[ 2 ][ 0 ] );
                Value = lArgs[ 3 ];
                // The type name is tried with one namespace-style prefix and then with a second;
                // with throwOnError false, Type.GetType returns null instead of throwing, so two
                // misses both land in the check below.
                string templateName = StringTable.Lookup( -474441997 ) + TemplateName;
                Type templateType = Type.GetType( templateName, false );
                if ( templateType == null )
                {
                    templateType = Type.GetType( StringTable.Lookup( -474432498 ) + TemplateName, false );
                }

                if ( templateType == null )
                {
                    // Without a debugger the early return keeps TemplateName, Parameter, Operator
                    // and Value, while TemplateType and Property stay null.
                    if ( DXVision.DXGame.IsDebuggerAttached )
                    {
                        throw new Exception( StringTable.Lookup( -474442010 ) + TemplateName );
                    }
                    return;
                }

                // Entity templates match through Is, but commands go through IsSubclassOf, which
                // is strict, so the ZXCommand base type itself is not accepted.
                if ( templateType.Is<ZXEntity>() )
                {
                    ParametersType = ZXParametersType.Entity;
                    // GetProperty looks up a public property by its exact, case-sensitive name and
                    // returns null when none exists, which leads to the failure path below.
                    Property = typeof( ZXEntityDefaultParams ).GetProperty( Parameter );
                    if ( Property == null )
                    {
                        if ( DXVision.DXGame.IsDebuggerAttached )
                        {
                            throw new Exception( StringTable.Lookup( -474442064 ) + Parameter );
                        }
                        return;
                    }
                }
                else if ( templateType.IsSubclassOf( typeof( ZXCommand ) ) )
                {
                    ParametersType = ZXParametersType.Command;
                    Property = typeof( ZXCommandDefaultParams ).GetProperty( Parameter );
                    if ( Property == null )
                    {
                        if ( DXVision.DXGame.IsDebuggerAttached )
                        {
                            throw new Exception( StringTable.Lookup( -474442122 ) + Parameter );
                        }
                        return;
                    }
                }
                // Also reached for a type that is neither an entity nor a command; Property then
                // stays null and ParametersType stays Entity, but TemplateType is set.
                TemplateType = templateType;
            }
            else
            {
                Value = string.Empty;
                if ( DXVision.DXGame.IsDebuggerAttached )
                {
                    throw new Exception( StringTable.Lookup( -474442187 ) );
                }
            }
        }

        /// <summary>
        /// Null, empty or whitespace input yields an empty list. Each entry is trimmed and either
        /// expanded into a map condition's modifiers or parsed on its own, and the result keeps the
        /// order of the entries.
        /// </summary>
        public static List<ZXParameterModificator> ParseList( string args )
        {
            List<ZXParameterModificator> lRet = new List<ZXParameterModificator>();

            if ( string.IsNullOrWhiteSpace( args ) )
            {
                return lRet;
            }

            string[] lParams = args.Split( true, new char[ ] { ';' } );

            foreach ( string s in lParams )
            {
                string entry = s.Trim();

                ZXMapCondition lMapCondition;
                // An entry counts as a map condition only when it lacks the looked-up marker text
                // and is an exact key of GetConditions. Its Mods are appended by reference, so the
                // same modifier objects are shared with the condition.
                if ( !entry.Contains( StringTable.Lookup( -474387228 ) ) && ZXMapCondition.GetConditions().TryGetValue( entry, out lMapCondition ) )
                {
                    lRet.AddRange( lMapCondition.Mods );
                }
                else
                {
                    lRet.Add( new ZXParameterModificator( entry ) );
                }
            }
            return lRet;
        }

        /// <summary>
        /// Maps exactly five characters to the operator enum; any other character throws, whether
        /// or not a debugger is attached.
        /// </summary>
        private static ZXParameterOperator getZXParameterOperator( char op )
        {
            if ( op == '=' ) return ZXParameterOperator.Equal;
            if ( op == '+' ) return ZXParameterOperator.Add;
            if ( op == '-' ) return ZXParameterOperator.Substract;
            if ( op == '*' ) return ZXParameterOperator.Multiply;
            if ( op == '/' ) return ZXParameterOperator.Divide;
            throw new Exception( StringTable.Lookup( -474441765 ) + op.ToString() );
        }

        /// <summary>
        /// TemplateName is null only when the rule did not have four tokens; a localized
        /// placeholder then fills the first slot. Operator is printed by its enum name.
        /// </summary>
        public override string ToString()
        {
            return string.Format( StringTable.Lookup( -474441738 ), TemplateName == null ? GameMain.Localize( StringTable.Lookup( -474441752 ) ) : TemplateName, Parameter, Operator.ToString(), Value );
        }

        public ZXParametersType ParametersType
        {
            get { return mParametersType; }
            set { mParametersType = value; }
        }

        public System.Reflection.PropertyInfo Property
        {
            get { return mProperty; }
            set { mProperty = value; }
        }

        public string TemplateName
        {
            get { return mTemplateName; }
            set { mTemplateName = value; }
        }

        public System.Type TemplateType
        {
            get { return mTemplateType; }
            set { mTemplateType = value; }
        }

        public string Parameter
        {
            get { return mParameter; }
            set { mParameter = value; }
        }

        public ZXParameterOperator Operator
        {
            get { return mOperator; }
            set { mOperator = value; }
        }

        public string Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        /// <summary>
        /// Exact type match, used as the first lookup in Description so that a template of
        /// precisely TemplateType is preferred.
        /// </summary>
        private bool ValidateEntityType( DXVision.DXEntity entity )
        {
            return entity.GetType() == TemplateType;
        }

        /// <summary>
        /// Looser fallback predicate that also accepts entities whose type derives from
        /// TemplateType.
        /// </summary>
        private bool ValidateEntityAssignableFromTemplateType( DXVision.DXEntity entity )
        {
            return entity.GetType().Is( TemplateType );
        }

        public string Description
        {
            get
            {
                // The entity branch names the target from the default params of an exact-type
                // template entity. Failing that, it uses the first template entity assignable to
                // TemplateType and throws if there is none, so lDefaultParams is always set before
                // it is read.
                if ( ParametersType == ZXParametersType.Entity )
                {

                    string lTemplateName = null;
                    var lDefaultParams = default( ZXEntityDefaultParams );

                    var lTemplateEntity = GameMain.GetInstance().EntitiesOfTemplates.FirstOrDefault( ValidateEntityType ) as ZXEntity;
                    if ( lTemplateEntity != null )
                    {
                        lDefaultParams = lTemplateEntity.GetDefaultParams();
                        lTemplateName = lDefaultParams.Name;
                    }
                    else
                    {
                        lTemplateEntity = GameMain.GetInstance().EntitiesOfTemplates.FirstOrDefault( ValidateEntityAssignableFromTemplateType ) as ZXEntity;

                        if ( lTemplateEntity == null )
                        {
                            throw new Exception( StringTable.Lookup( -474441834 ) + ToString() );
                        }

                        lDefaultParams = lTemplateEntity.GetDefaultParams();

                        // Falls back to the CLR type name unless one of the listed types matches.
                        // The checks are independent ifs, but TemplateType equals at most one
                        // type, so at most one label applies; Unit and HumanArmyUnit reuse the
                        // Human label.
                        lTemplateName = TemplateType.Name;
                        if ( TemplateType == typeof( Structure ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441798 ) );
                        }
                        if ( TemplateType == typeof( Human ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441809 ) );
                        }
                        if ( TemplateType == typeof( Building ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441889 ) );
                        }
                        if ( TemplateType == typeof( Zombie ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441869 ) );
                        }
                        if ( TemplateType == typeof( Wall ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441882 ) );
                        }
                        if ( TemplateType == typeof( PowerMill ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441962 ) );
                        }
                        if ( TemplateType == typeof( Unit ) || TemplateType == typeof( HumanArmyUnit ) )
                        {
                            lTemplateName = GameMain.Localize( StringTable.Lookup( -474441809 ) );
                        }
                    }

                    string lParamName = TextHelper.LookupTableValue( Parameter );

                    // For this one parameter, a negative GoldGen in the resolved defaults swaps in
                    // a different label, chosen by whether the template entity is a Unit.
                    if ( Parameter == StringTable.Lookup( -474441978 ) && lDefaultParams.GoldGen < 0 )
                    {
                        if ( lTemplateEntity is Unit )
                        {
                            lParamName = GameMain.Localize( StringTable.Lookup( -474366060 ) );
                        }
                        else
                        {
                            lParamName = GameMain.Localize( StringTable.Lookup( -474441936 ) );
                        }
                    }

                    // An Equal assignment to this parameter returns early with its own format and
                    // never calls GetSpanishDescription.
                    if ( Parameter == StringTable.Lookup( -474441941 ) && Operator == ZXParameterOperator.Equal )
                    {
                        return lTemplateName + StringTable.Lookup( -474414566 ) + string.Format( GameMain.Localize( StringTable.Lookup( -474442551 ) ), Value );
                    }
                    if ( Parameter == StringTable.Lookup( -474442523 ) && TemplateType.Is<Unit>() )
                    {
                        lParamName = GameMain.Localize( StringTable.Lookup( -474442622 ) );
                    }
                    if ( Parameter == StringTable.Lookup( -474442575 ) )
                    {
                        lParamName = TextHelper.ToDisplayName( lDefaultParams.ResourceCollectionType );
                    }
                    // Final shape: template name, parameter label and the signed value text from
                    // GetSpanishDescription.
                    return string.Format( StringTable.Lookup( -474442665 ), lTemplateName, lParamName, GetSpanishDescription() );
                }
                else
                {
                    // Without a resolved TemplateType the command branch is skipped and the getter
                    // falls through to ToString.
                    if ( ParametersType == ZXParametersType.Command && TemplateType != null )
                    {
                        string lParamName = TextHelper.LookupTableValue( Parameter );

                        if ( Parameter == StringTable.Lookup( -474442523 ) && TemplateType.Is<Technology>() )
                        {
                            lParamName = GameMain.Localize( StringTable.Lookup( -474442678 ) );
                        }

                        // Technology gets one fixed localized target label instead of one line for
                        // each entity type.
                        if ( TemplateType == typeof( Technology ) )
                        {
                            return string.Format( StringTable.Lookup( -474442665 ), GameMain.Localize( StringTable.Lookup( -474442631 ) ), lParamName, GetSpanishDescription() );
                        }
                        string lRetStr = string.Empty;
                        // Produces one formatted line for each type in the command's AvailableFor
                        // list, joined by a separator; for types A and B the result is A's line,
                        // the separator, then B's line. An empty list falls through to ToString.
                        List<Type> lAvailableFor = ZXCommand.FindCommandByName( TemplateType.Name ).GetDefaultParams().AvailableFor;
                        if ( lAvailableFor.Count > 0 )
                        {
                            bool lIsFirst = true;
                            foreach ( Type type in lAvailableFor )
                            {
                                string lParamTemplate = GameMain.GetInstance().GetEntityDefaultsByType( type ).Name;
                                if (!lIsFirst)
                                {
                                    lRetStr += StringTable.Lookup( -474387215 );
                                }
                                lRetStr += string.Format( StringTable.Lookup( -474442665 ), lParamTemplate, lParamName, GetSpanishDescription() );
                                lIsFirst = false;
                            }
                            return lRetStr;
                        }
                    }
                }
                return ToString();
            }
        }

        /// <summary>
        /// False for two specific parameter names and for any name that starts with the looked-up
        /// prefix; every other parameter is shown.
        /// </summary>
        public bool ShowDescription
        {
            get
            {
                return Parameter != StringTable.Lookup( -474442736 ) && Parameter != StringTable.Lookup( -474442748 ) && !Parameter.StartsWith( StringTable.Lookup( -474442699 ) );
            }
        } 

        /// <summary>
        /// Builds the signed value text. For the first two parameters, Add and Substract use the
        /// prefixes swapped relative to the general case further down. Any operator outside the
        /// five handled ones throws.
        /// </summary>
        private string GetSpanishDescription()
        {
            if ( Parameter == StringTable.Lookup( -474440657 ) || Parameter == StringTable.Lookup( -474440206 ) )
            {
                if ( Operator == ZXParameterOperator.Add )
                {
                    return StringTable.Lookup( -474389854 ) + Value.ToString();
                }
                if ( Operator == ZXParameterOperator.Substract )
                {
                    return StringTable.Lookup( -474389705 ) + Value.ToString();
                }
            }
            // Applies only when Value lacks the suffix marker; the value is scaled by 100,
            // truncated to an int and given the suffix, so "0.25" becomes 25 plus the suffix.
            // Operators other than Add and Substract fall through to the general cases.
            if ( Parameter == StringTable.Lookup( -474366099 ) && !Value.Contains( StringTable.Lookup( -474382414 ) ) )
            {
                string lValue = ( (int)( DXHelper_Number.ParseFloat( Value ) * 100f ) ).ToString() + StringTable.Lookup( -474382414 );
                if ( Operator == ZXParameterOperator.Add )
                {
                    return StringTable.Lookup( -474389705 ) + lValue;
                }
                if ( Operator == ZXParameterOperator.Substract )
                {
                    return StringTable.Lookup( -474389854 ) + lValue;
                }
            }
            if ( Operator == ZXParameterOperator.Add )
            {
                return StringTable.Lookup( -474389705 ) + Value.ToString();
            }
            if ( Operator == ZXParameterOperator.Substract )
            {
                return StringTable.Lookup( -474389854 ) + Value.ToString();
            }
            if ( Operator == ZXParameterOperator.Equal )
            {
                string lFormatedValue = null;
                // A Value containing the marker is parsed with the Spanish float parser and shown
                // as a percent; any other Value is shown verbatim after the prefix.
                if ( Value.Contains( StringTable.Lookup( -474442713 ) ) )
                {
                    lFormatedValue = TextHelper.FormatPercent( DXHelper_Number.ParseSpanishFloat( Value ) );
                }
                else
                {
                    lFormatedValue = Value;
                }
                return StringTable.Lookup( -474371068 ) + lFormatedValue.ToString();
            }
            if ( Operator == ZXParameterOperator.Multiply )
            {
                float lValueFloat = DXHelper_Number.ParseFloat( Value );
                // A multiplier is shown as a percent change: 1.25 gives the first prefix with
                // FormatPercent(0.25), and 0.8 gives the second prefix with FormatPercent(0.2).
                if ( lValueFloat >= 1.0f )
                {
                    return StringTable.Lookup( -474389705 ) + TextHelper.FormatPercent( lValueFloat - 1f );
                }
                else
                {
                    return StringTable.Lookup( -474389854 ) + TextHelper.FormatPercent( 1f - lValueFloat );
                }
            }
            if ( Operator == ZXParameterOperator.Divide )
            {
                float lValueFloat = DXHelper_Number.ParseFloat( Value );
                // A divisor is shown by its effect: 0.5 gives the first prefix with 1 - 0.5 = 0.5,
                // and 2 gives the second prefix with 1 - 1/2 = 0.5. A divisor of 0 takes the first
                // branch and gives 1.
                if ( lValueFloat <= 1.0f )
                {
                    return StringTable.Lookup( -474389705 ) + TextHelper.FormatPercent( 1f - lValueFloat );
                }
                else
                {
                    return StringTable.Lookup( -474389854 ) + TextHelper.FormatPercent( 1f - 1f / lValueFloat );
                }
            }
            throw new Exception( StringTable.Lookup( -474442708 ) + Operator.ToString() );
        }

        /// <summary>
        /// The checks run in order and the first match wins, so a parameter that appears both in a
        /// generic test and in a later type-specific test gets the earlier icon. Parameters matched
        /// by nothing get the default image at the end.
        /// </summary>
        public DXVision.DXProjectImage ProjectImage
        {
            get
            {
                Type lTemplateType = TemplateType;
                if ( Parameter == StringTable.Lookup( -474442299 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage4059193500750042072();
                if ( Parameter == StringTable.Lookup( -474442247 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage2880125191777093093();
                if ( Parameter == StringTable.Lookup( -474442347 ) || Parameter == StringTable.Lookup( -474442360 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage464484029086208897();
                if ( Parameter == StringTable.Lookup( -474442305 ) ) return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage34();
                if ( Parameter == StringTable.Lookup( -474442406 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage6849267914857442357();
                // Quarry and Sawmill share one icon; every other template type gets the image that
                // the next pair of parameters also uses.
                if ( Parameter == StringTable.Lookup( -474442575 ) || Parameter == StringTable.Lookup( -474442421 ) )
                {
                    if ( lTemplateType.Is<Quarry>() ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage1341294966863521162();
                    if ( lTemplateType.Is<Sawmill>() ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage1341294966863521162();
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814();
                }
                if ( Parameter == StringTable.Lookup( -474442390 ) || Parameter == StringTable.Lookup( -474442469 ) )
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814();
                }
                if ( Parameter == StringTable.Lookup( -474442488 ) )
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage2877856992944425260();
                }
                if ( Parameter == StringTable.Lookup( -474366099 ) ) return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage39();
                if ( Parameter == StringTable.Lookup( -474442461 ) || Parameter == StringTable.Lookup( -474441978 ) || Parameter == StringTable.Lookup( -474443054 ) || Parameter == StringTable.Lookup( -474440278 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177();
                // Unit-specific icons; a parameter not matched here still falls through to the
                // Structure and generic checks below.
                if ( lTemplateType.Is<Unit>() )
                {
                    if ( Parameter == StringTable.Lookup( -474409710 ) || Parameter == StringTable.Lookup( -474443061 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage1187048147517558447();
                    if ( Parameter == StringTable.Lookup( -474442523 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage5210535968325598442();
                    if ( Parameter == StringTable.Lookup( -474440360 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage5913698861377563246();
                    if ( ( new[ ] { StringTable.Lookup( -474440298 ), StringTable.Lookup( -474443011 ) } ).Contains( Parameter ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage5157200712504464537();
                }
                if ( lTemplateType.Is<Structure>() )
                {
                    if ( Parameter == StringTable.Lookup( -474409710 ) || Parameter == StringTable.Lookup( -474443061 ) ) return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage27();
                }
                if ( Parameter == StringTable.Lookup( -474443027 ) || Parameter == StringTable.Lookup( -474443106 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877();
                if ( Parameter == StringTable.Lookup( -474440597 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage4254218385957644806();
                if ( Parameter == StringTable.Lookup( -474440206 ) || Parameter == StringTable.Lookup( -474442748 ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage3163583670017602342();
                if ( ( new[ ] { StringTable.Lookup( -474440657 ), StringTable.Lookup( -474442736 ), StringTable.Lookup( -474443128 ) } ).Contains( Parameter ) ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage1503026911739874452();
                // This parameter's icon depends on whether the template is a Unit; every other
                // type shares the second image.
                if ( Parameter == StringTable.Lookup( -474440693 ) )
                {
                    if ( lTemplateType.Is<Unit>() ) return ImageCatalog.ImageCatalogPartA.GetGalleryImage2687961852439135586();
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage4179915778331007962();
                }
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage6096801790250671043();
            }
        }
    }
}
