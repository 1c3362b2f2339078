/*
 * Checks the reflection helpers: listing fields and properties together, reading values by name,
 * choosing a constructor by its arguments, compiled property readers, mapping dictionaries and
 * objects onto objects with optional custom steps, loose conversions and enum lookups. Person,
 * Address and PersonDto are the objects these work on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelmeRia.Mapping;
using PelmeRia.Reflect;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class Address
    {
        public string City { get; set; }
    }

    /// <summary>
    /// Its three constructors let CreateInstance show which one the arguments select.
    /// </summary>
    public class Person
    {
        public int Age;
        public string Name { get; set; }
        public DayOfWeek Day { get; set; }
        public Address Home { get; set; }

        public Person() { }
        public Person(string name) { Name = name; }
        public Person(int age) { Age = age; }
    }

    public class PersonDto
    {
        public int Age;
        public string Name { get; set; }
        public long Day { get; set; }
    }

    public class ReflectionTests
    {
        [Fact]
        public void ReadsFieldsAndPropertiesAlike()
        {
            var person = new Person { Age = 3, Name = "x" };
            // The field Age and the three properties are listed together, sorted by name.
            Assert.Equal(new[] { "Age", "Day", "Home", "Name" }, PropertyInfoFactory.GetProperties(person).Select(p => p.Name));
            var values = ReflectHelper.NameValues(person);
            Assert.Equal(3, values["Age"]);
            Assert.Equal("x", values["Name"]);
            // Age is a field, so it is described by NFieldInfo.
            Assert.IsType<NFieldInfo>(PropertyInfoFactory.GetProperty(typeof(Person), "Age"));

            // Console output is captured to prove that CreatePropertyName prints nothing.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The expression p.Home.City gives the dotted name "Home.City".
                Assert.Equal(new List<string> { "Home.City" }, ReflectHelper.CreatePropertyName<Person, string>(p => p.Home.City));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal("", output.ToString());
        }

        [Fact]
        public void ObjectsWithAnIndexerGiveTheirValues()
        {
            // A list has an indexer, and its Count is still read: 1 for one element.
            Assert.Equal(1, ReflectHelper.NameValues(new List<int> { 5 })["Count"]);
        }

        [Fact]
        public void CreateInstanceByNamePicksTheConstructorOfTheArguments()
        {
            // An int argument selects Person(int), so Age is set and Name stays null.
            var person = (Person)ReflectHelper.CreateInstance(typeof(Person).FullName, 42);
            Assert.Equal(42, person.Age);
            Assert.Null(person.Name);
        }

        [Fact]
        public void CompiledAccessorReturnsTheValuesOfTheProperties()
        {
            var props = new[] { typeof(Person).GetProperty("Name"), typeof(Person).GetProperty("Day") };
            var read = ILHelper.PropertiesFunc(props);
            // Values come back in the order of the property array, with the enum kept as an enum.
            Assert.Equal(new object[] { "x", DayOfWeek.Friday }, read(new Person { Name = "x", Day = DayOfWeek.Friday }));
        }

        [Fact]
        public void MapsDictionariesAndObjectsOntoObjects()
        {
            var person = new Person();
            // "42" is converted to the int field and the dotted key creates Home before setting
            // City. The unknown key "Nope" is ignored.
            new ObjectMapping().HashToObject(new Dictionary<string, object> { { "Age", "42" }, { "Name", "x" }, { "Home.City", "Xiamen" }, { "Nope", 1 } }, person);
            Assert.Equal(42, person.Age);
            Assert.Equal("x", person.Name);
            Assert.Equal("Xiamen", person.Home.City);
            Assert.Equal("Xiamen", ObjectMapping.GetValue<Person, string>(person, p => p.Home.City));

            var dto = new PersonDto();
            new ObjectMapping().ObjectToObject(person, dto);
            Assert.Equal(42, dto.Age);
            Assert.Equal("x", dto.Name);
            Assert.Equal(0, dto.Day);
        }

        [Fact]
        public void CustomMappingEndsTheDefaultConversionUnlessItContinues()
        {
            // The key mapper drops the first two characters, turning "p_Name" into "Name".
            var mapping = new ObjectMapping(key => key.Substring(2));
            // UpperName handles Name; because IsContinue is false, the default conversion does not
            // overwrite its result. Age still maps the default way.
            mapping.CustomMappings.Add(new UpperName());
            var person = new Person();
            mapping.HashToObject(new Dictionary<string, object> { { "p_Name", "abc" }, { "p_Age", "7" } }, person);
            Assert.Equal("ABC", person.Name);
            Assert.Equal(7, person.Age);
        }

        private class UpperName : ICustomMapping
        {
            public bool CanMapping(IPropertyInfo proInfo, ProName proName, object value) { return proInfo.Name == "Name"; }
            public void Mapping(object obj, object value, IPropertyInfo proInfo, ProName proName) { proInfo.SetValue(obj, value.ToString().ToUpper()); }
            public bool IsContinue { get { return false; } }
        }

        [Fact]
        public void ConvertsLoosely()
        {
            // DBNull gives 0, an empty string gives a null string, "1" becomes the enum value 1
            // (Monday), and a null element becomes 0.
            Assert.Equal(12, "12".To<int?>());
            Assert.Equal(0, DBNull.Value.To<int>());
            Assert.Null("".To<string>());
            Assert.Equal(DayOfWeek.Monday, "1".To<DayOfWeek>());
            Assert.Equal(new List<double> { 15, 0 }, new object[] { "15", null }.ChangeEnumerableType<double>());
        }

        [Fact]
        public void ConvertsToANullableEnum()
        {
            Assert.Equal(DayOfWeek.Friday, "5".To<DayOfWeek?>());
        }

        [Fact]
        public void LooksUpEnumNamesAndValues()
        {
            Assert.Equal(DayOfWeek.Monday, EnumHelper.Parse<DayOfWeek>("monday"));
            DayOfWeek day;
            // A number is not taken as a name. With false as the third argument, the lower-case
            // "monday" no longer matches.
            Assert.False(EnumHelper.TryParse("1", out day));
            Assert.False(EnumHelper.TryParse("monday", out day, false));
            // An unknown name throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => EnumHelper.Parse<DayOfWeek>("someday"));
            var list = EnumHelper.GetEnumNameList<DayOfWeek>();
            // The list follows the declared values: Sunday is first and index 6 holds value 6.
            Assert.Equal("Sunday", list[0].Name);
            Assert.Equal(6, list[6].Value);
            Assert.Equal(1, EnumHelper.GetEnumNameDic(typeof(DayOfWeek))["Monday"].Value);
            // Names passed after the type are left out, so Monday is skipped and Tuesday follows
            // Sunday.
            Assert.Equal(new[] { "Sunday", "Tuesday" }, EnumHelper.GetEnumNameList(typeof(DayOfWeek), "Monday", null).Take(2).Select(e => e.Name));
        }

        [Fact]
        public void FindsEnumsByNameAndListsEveryDeclaredName()
        {
            Assert.Equal(DayOfWeek.Friday, EnumHelper.GetByName<DayOfWeek>("Friday"));
            // HttpStatusCode declares two names with the value 300, and the list keeps both.
            Assert.Equal(2, EnumHelper.GetEnumNameList<System.Net.HttpStatusCode>().Count(e => (int)e.Value == 300));
        }
    }
}
