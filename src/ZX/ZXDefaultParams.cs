/*
 * Keeps a static registry of command and entity default-parameter objects and changes their values
 * by applying game-rule modificators. ApplyModificator turns a percentage value into a factor and
 * walks the registry, skipping objects of the wrong kind or template type. It rewrites the
 * targeted property by reflection, then notifies live entities, their components and commands of
 * matching types. A static set records each applied modificator so it runs only once.
 * ResetAllParams copies value-type properties back from each object's DefaultValues snapshot,
 * empties that set and resets all commands. Multiply and Divide scale against DefaultValues, so
 * that snapshot must exist on targeted objects before those operators run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DXVision;
using ZX.Commands;
using ZX.Entities;

namespace ZX
{
    /// <summary>Contenedor de comandos y componentes con sus parámetros predeterminados, que se fijan directamente desde el constructor.</summary>
    internal abstract class ZXDefaultParams
    {
        /// <summary>Nombre de la tabla de definiciones (y de textos) con una fila por entidad.</summary>
        public const string WordEntity = "Entities";

        /// <summary>Contenedor de parámetros predeterminados para todos los comandos y componentes existentes en el proyecto.</summary>
        private static List<ZXDefaultParams> defaultParams = new List<ZXDefaultParams>();

        /// <summary>
        /// Holds the modificators already applied, so ApplyModificator can skip repeats. It is
        /// emptied by ResetAllParams and replaced wholesale by SetModificatorsApplied.
        /// </summary>
        private static HashSet<ZXParameterModificator> appliedModificators = new HashSet<ZXParameterModificator>();

        public static List<ZXDefaultParams> GetAllParams()
        {
            return defaultParams;
        }

        /// <summary>
        /// Replaces the registry reference itself. Later apply and reset calls work on the new
        /// list, not the old one.
        /// </summary>
        public static void SetAllParams(List<ZXDefaultParams> newParams)
        {
            defaultParams = newParams;
        }

        /// <summary>
        /// Values are restored first, then the applied set is cleared so the same modificators can
        /// be applied again, and commands are reset last.
        /// </summary>
        public static void ResetAllParams()
        {
            foreach (var o in GetAllParams()) o.RestoreDefaultValues();

            GetModificatorsApplied().Clear();

            ZXCommand.ResetAllCommands();
        }

         
        /// <summary>Restaura los valores predeterminados al crear la instancia inicial de este comando/componente</summary>
        private void RestoreDefaultValues()
        {
            // Objects without a snapshot keep their current, possibly modified, values.
            if (DefaultValues == null) return;

            foreach (var p in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var        pType = p.PropertyType;
                // Only public, settable value-type properties are copied back, such as ints,
                // floats, bools and enums. Lists, strings and Type properties keep their current
                // values.
                if (pType.IsValueType && pType != typeof(string) && p.GetSetMethod() != null)
                    p.SetValue(this, p.GetValue(DefaultValues, null), null);
            }
        }


        /// <summary>
        /// Snapshot of the starting values. It is read by RestoreDefaultValues and serves as the
        /// base for Multiply and Divide.
        /// </summary>
        public ZXDefaultParams DefaultValues { get; set; }

        /// <summary>Identificador referente a la tabla Generales de ZX. </summary>
        public string ID { get; set; }

        /// <summary>Carga el texto del parámetro especificado y lo modifica</summary>
        public static void ApplyModificators(IEnumerable<ZXParameterModificator> parameters)
        {
            // Each modificator goes through ApplyModificator's once-only check, so duplicates in
            // the sequence take effect once.
            foreach (var p in parameters) ApplyModificator(p);
        }

        private static HashSet<ZXParameterModificator> GetModificatorsApplied()
        {
            return appliedModificators;
        }

        private static void SetModificatorsApplied(HashSet<ZXParameterModificator> value)
        {
            appliedModificators = value;
        }


        /// <summary>Carga el texto del parámetro especificado y lo modifica</summary>
        public static void ApplyModificator(ZXParameterModificator modificator)
        {
            // A modificator already recorded returns here, before commands are reset or any value
            // changes.
            if (GetModificatorsApplied().Contains(modificator)) return;

            ZXCommand.ResetAllCommands();
            var        property  = modificator.Property;
            string     value     = modificator.Value;
            var        op        = modificator.Operator;

            // Primero convertir un valor en forma de porcentaje en una operación multiplicativa o divisible del 100%.
            if (value.Contains('%'))
            {
                // The % sign is stripped and the rest parsed as an integer, so "10%" gives 10.
                int percent = int.Parse(value.Replace("%", string.Empty));
                // Add 10% becomes Multiply by 1.1, and Substract 25% becomes Multiply by 0.75.
                // Equal 50% keeps Equal with the value 0.5. Any other operator with a percentage
                // throws. The new value is written with the same Spanish culture helper that later
                // parses it.
                if (modificator.Operator == ZXParameterOperator.Add) // Si es  una adición, se asume que el 100 es la base.
                {
                    op    = ZXParameterOperator.Multiply;
                    value = ( ( percent + 100 ) / 100f ).ToString( DXHelper_Number.SpanishCulture );
                }
                else if (modificator.Operator == ZXParameterOperator.Substract) // Si es una sustracción, se asume que el 100 es la base.
                {
                    op    = ZXParameterOperator.Multiply;
                    value = ( ( 100 - percent ) / 100f ).ToString( DXHelper_Number.SpanishCulture );
                }
                else if ( modificator.Operator == ZXParameterOperator.Equal ) // Si es una asginación, se asume que se quiere igualar a un valor del 100% = 1.
                {
                    value = ( percent / 100f ).ToString( DXHelper_Number.SpanishCulture ); 
                }
                else throw new Exception( "Conversion imposible para el valor: "+modificator.ToString() );
            }
            // Después aplicarlo
            foreach (var p in GetAllParams())
            {
                // A modificator aimed at entities skips command objects, and one aimed at commands
                // skips entity objects.
                if ( modificator.ParametersType == ZXParameterModificator.ZXParametersType.Entity 
                  && !( p is ZXEntityDefaultParams ) ) continue;

                if ( modificator.ParametersType == ZXParameterModificator.ZXParametersType.Command 
                  && !( p is ZXCommandDefaultParams ) ) continue;

                if ( p is ZXEntityDefaultParams )
                {
                    // Entity parameters apply only if the game can build an entity for the ID and
                    // that entity's type passes the Is check against TemplateType.
                    var entity = GameMain.GetInstance().GetEntityFromType( p.ID );
                    if ( entity == null || !entity.GetType().Is( modificator.TemplateType ) ) continue;
                }

                if ( p is ZXCommandDefaultParams && !GameMain.GetInstance().FindCommandByName( p.ID ).GetType().Is( modificator.TemplateType ) ) continue;
                
                // Equal sets int and float properties from the parsed value. A bool becomes true
                // only for the exact text "true". Properties of any other type are left unchanged.
                if (op == ZXParameterOperator.Equal)
                {
                    if (property.PropertyType == typeof (int))
                        property.SetValue(p, int.Parse(value));

                    if (property.PropertyType == typeof (float))
                        property.SetValue(p, DXHelper_Number.ParseSpanishFloat( value ));

                    if (property.PropertyType == typeof (bool))
                        property.SetValue(p, value == "true");
                }
                else if (op == ZXParameterOperator.Add)
                {
                    // Add and Substract change only int and float properties; other property types
                    // are left as they are.
                    if (property.PropertyType == typeof (int))
                        property.SetValue(p, int.Parse(value) + (int) property.GetValue(p));

                    if (property.PropertyType == typeof (float))
                        property.SetValue(p, DXHelper_Number.ParseSpanishFloat( value ) + (float) property.GetValue(p));
                }
                else if (op == ZXParameterOperator.Substract) 
                {
                    if (property.PropertyType == typeof (int))
                        property.SetValue(p, (int) property.GetValue(p) - int.Parse(value));

                    if (property.PropertyType == typeof (float))
                        property.SetValue(p, (float) property.GetValue(p) - DXHelper_Number.ParseSpanishFloat( value ));
                }
                else if (op == ZXParameterOperator.Multiply)
                {
                    // Adds base × (factor − 1) to the current value instead of multiplying the
                    // current value, so stacked factors add up against the default. With a base of
                    // 100, ×1.1 twice gives 110 and then 120, not 121. Ints are rounded at each
                    // step.
                    float multiplicator = DXHelper_Number.ParseSpanishFloat( value );
                    if (property.PropertyType == typeof (int))
                    {
                        var baseValue    = (int) property.GetValue( p.DefaultValues );
                        var currentValue = (int) property.GetValue( p );
                        property.SetValue(p, currentValue + ( int ) Math.Round( baseValue * ( multiplicator - 1 ) ) );
                    }

                    if (property.PropertyType == typeof (float))
                    {
                        var baseValue    = (float) property.GetValue( p.DefaultValues );
                        var currentValue = (float) property.GetValue( p );
                        property.SetValue(p, currentValue + baseValue * ( multiplicator - 1 ) );
                    }
                }
                else if (op == ZXParameterOperator.Divide)
                {
                    // Uses the reciprocal the same way. With a base of 100 and a value of 2 the
                    // divisor is 0.5, so 100 + 100 × (0.5 − 1) = 50.
                    var divisor      = 1 / DXHelper_Number.ParseSpanishFloat( value );
                    if (property.PropertyType == typeof (int))
                    {
                        var baseValue    = (int) property.GetValue( p.DefaultValues );
                        var currentValue = (int) property.GetValue( p );
                        property.SetValue(p, currentValue + ( int ) Math.Round(baseValue * ( divisor - 1 ) ) );
                    }

                    if (property.PropertyType == typeof (float))
                    {
                        var baseValue    = (float) property.GetValue( p.DefaultValues );
                        var currentValue = (float) property.GetValue( p );
                        property.SetValue(p, currentValue + baseValue * ( divisor - 1 ) );
                    }
                }

                // After the default is changed, live instances of the entity type and their
                // components get the same modificator.
                var entityType = GameMain.GetInstance().GetEntityFromType( p.ID )?.GetType();
                // Algunos comandos no son entidades
                if (entityType != null)
                {
                    foreach (var instancedEntity in DXGame.Current.EntitiesOfType( entityType ) )
                    {
                        ( instancedEntity as ZXEntity )?.ApplyParameterModificator( modificator );
                        foreach (var instanceComponent in instancedEntity.GetComponents())
                            (instanceComponent as Components.ZXComponent)?.ApplyParameterModificator(modificator);
                    }
                }

                // Registered commands whose type passes the Is check against this command's type
                // are told about the change as well.
                var commandType = GameMain.GetInstance().FindCommandByName(p.ID)?.GetType();
                if (commandType != null)
                {
                    foreach (var cmd in GameMain.GetInstance().Commands.Where( c => c.GetType().Is( commandType ) ))
                        cmd?.OnModificatorChanged( modificator );
                }
            }

            // Recorded only after the whole registry has been processed. An exception partway
            // through leaves the modificator unrecorded.
            GetModificatorsApplied().Add( modificator );
        }
    }
}
