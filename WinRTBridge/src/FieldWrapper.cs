/*
 * Wraps one reflected field with delegates compiled from expression trees, so its value can be
 * read and written on an object-typed target without reflection on each call. The constructor
 * builds both delegates once from the field's declaring type and records whether
 * SerializationRemapper marks the field for remapping; GetValue and SetValue just invoke them.
 */
using System;
using System.Reflection;
using System.Linq.Expressions;

namespace WinRTBridge
{
    class FieldWrapper
    {
        internal FieldInfo field = null;
        internal Action<object, object> setter;
        internal Func<object, object> getter;
        internal bool needToRemap;

        internal FieldWrapper(FieldInfo field)
        {
            this.field = field;
            needToRemap = SerializationRemapper.ShouldFieldBeRemapped(field);
            this.setter = CreateSetter(field, field.DeclaringType);
            this.getter = CreateGetter(field, field.DeclaringType);
        }

        /// <summary>
        /// The target is converted with TypeAs, so a target of another type becomes null and the
        /// assignment throws NullReferenceException. Reference-type values are converted with
        /// TypeAs; value types are unboxed, which requires a boxed value of exactly the field type.
        /// </summary>
        static Action<object, object> CreateSetter(FieldInfo field, Type classType)
        {
            var objExp = Expression.Parameter(typeof(object), "target");
            var unaryExpr = Expression.TypeAs(objExp, classType);

            var paramExp = Expression.Parameter(typeof(object), "value");

            UnaryExpression valueExp;
            if (field.FieldType.GetTypeInfo().IsClass)
                valueExp = Expression.TypeAs(paramExp, field.FieldType);
            else
                valueExp = Expression.Unbox(paramExp, field.FieldType);

            var fieldExp = Expression.Field(unaryExpr, field);

            var assignExp = Expression.Assign(fieldExp, valueExp);

            var lambda = Expression.Lambda<Action<object, object>>(assignExp, objExp, paramExp);

            return lambda.Compile();
        }

        /// <summary>
        /// Reads the field and boxes value-type results to object.
        /// </summary>
        static Func<object, object> CreateGetter(FieldInfo field, Type classType)
        {
            var objExp = Expression.Parameter(typeof(object), "target");
            var castExp = Expression.TypeAs(objExp, classType);
            var fieldExp = Expression.Field(castExp, field);
            var convertExp = Expression.Convert(fieldExp, typeof(object));

            var lambda = Expression.Lambda<Func<object, object>>(convertExp, objExp);

            return lambda.Compile();
        }

        internal object GetValue(object parent)
        {
            return getter(parent);
        }

        internal void SetValue(object parent, object value)
        {
            setter(parent, value);
        }

        internal Type FieldType
        {
            get { return field.FieldType; }
        }

        public string Name
        {
            get { return this.field.Name; }
        }

        public string GetFieldTypeName()
        {
            return Serialization.GetFieldTypeName(field);
        }

        public override string ToString()
        {
            return field.ToString();
        }
    }
}
