// Stand-in for the ReactiveUI.Fody weaver (not served): rewrites the setter of each [Reactive] auto-property
// of an IReactiveObject class to `this.RaiseAndSetIfChanged(ref <Name>k__BackingField, value, "Name")`.
using System.Collections.Generic;
using System.Linq;
using Fody;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;

namespace ReactiveUI.Fody
{
    /// <summary>
    /// Weaves only [Reactive] auto-properties whose setter carries CompilerGeneratedAttribute and
    /// whose declaring type, or one of its base types, lists ReactiveUI.IReactiveObject. A
    /// hand-written setter that already calls a RaiseAndSetIfChanged method gets LogInfo and is
    /// left as it is. Any other marked property gets LogError and is skipped.
    /// </summary>
    public class ModuleWeaver : BaseModuleWeaver
    {
        private const string AttributeName = "ReactiveUI.Fody.Helpers.ReactiveAttribute";

        public override IEnumerable<string> GetAssembliesForScanning()
        {
            yield return "ReactiveUI";
        }

        public override void Execute()
        {
            MethodDefinition raise = null;
            foreach (var type in ModuleDefinition.GetTypes())
            {
                foreach (var property in type.Properties.Where(p => p.CustomAttributes.Any(a => a.AttributeType.FullName == AttributeName)))
                {
                    var name = $"{type.FullName}.{property.Name}";
                    var setter = property.SetMethod;
                    if (setter == null)
                    {
                        LogError($"Property {name} has no setter, so it cannot change and should not be marked with [Reactive]");
                        continue;
                    }
                    var field = type.Fields.FirstOrDefault(f => f.Name == $"<{property.Name}>k__BackingField");
                    if (field == null || !setter.CustomAttributes.Any(a => a.AttributeType.Name == "CompilerGeneratedAttribute"))
                    {
                        // A hand-written setter that already raises change notification is left as it is.
                        if (setter.HasBody && setter.Body.Instructions.Any(i => i.Operand is MethodReference m && m.Name.StartsWith("RaiseAndSetIfChanged")))
                        {
                            LogInfo($"Property {name} already raises change notification; left as written");
                        }
                        else
                        {
                            LogError($"Property {name} is not an auto property and therefore not suitable for ReactiveUI.Fody weaving");
                        }
                        continue;
                    }
                    if (!IsReactive(type))
                    {
                        LogError($"Property {name} is marked [Reactive] but {type.FullName} does not implement ReactiveUI.IReactiveObject");
                        continue;
                    }
                    raise ??= FindTypeDefinition("ReactiveUI.IReactiveObjectExtensions").Methods.Single(m => m.Name == "RaiseAndSetIfChanged" && m.Parameters.Count == 4);
                    Rewrite(type, property, setter, field, raise);
                }
            }
        }

        private void Rewrite(TypeDefinition type, PropertyDefinition property, MethodDefinition setter, FieldDefinition field, MethodDefinition raise)
        {
            TypeReference self = type;
            FieldReference fieldRef = field;
            if (type.HasGenericParameters)
            {
                self = type.MakeGenericInstanceType(type.GenericParameters.ToArray());
                fieldRef = new FieldReference(field.Name, field.FieldType, self);
            }
            var call = new GenericInstanceMethod(ModuleDefinition.ImportReference(raise));
            call.GenericArguments.Add(self);
            call.GenericArguments.Add(field.FieldType);
            var body = setter.Body;
            setter.DebugInformation.SequencePoints.Clear();
            body.Instructions.Clear();
            body.ExceptionHandlers.Clear();
            body.Variables.Clear();
            var il = body.GetILProcessor();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldflda, fieldRef);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldstr, property.Name);
            il.Emit(OpCodes.Call, call);
            il.Emit(OpCodes.Pop);
            il.Emit(OpCodes.Ret);
        }

        private static bool IsReactive(TypeDefinition type)
        {
            for (var t = type; t != null; t = t.BaseType?.Resolve())
            {
                if (t.Interfaces.Any(i => i.InterfaceType.FullName == "ReactiveUI.IReactiveObject"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
