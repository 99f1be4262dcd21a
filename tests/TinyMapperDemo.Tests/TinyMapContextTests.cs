/*
 * Round-trips values through TinyMapContext between Person and PersonDto, covering scalar fields,
 * a nested Address with an email list, and whole lists of persons, and checks that DebugOutputUtil
 * reaches the trace listeners. The static constructor runs InitMapping once before any test in the
 * class, because every mapping call relies on those bindings.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using TinyMapperDemo.DtoModels;
using TinyMapperDemo.Models;
using TinyMapperDemo.utils;
using Xunit;

namespace TinyMapperDemo.Tests
{
    public class TinyMapContextTests
    {
        /// <summary>
        /// Registers the bindings once, as Program's static constructor does.
        /// </summary>
        static TinyMapContextTests()
        {
            TinyMapContext.InitMapping();
        }

        [Fact]
        public void OnePersonMapsToDtoAndBack()
        {
            var model = new Person { Id = "p1", Name = "John", Age = 22 };

            PersonDto dto = TinyMapContext.GetMapObject<PersonDto>(model);

            Assert.Equal("John", dto.UserName);
            Assert.Equal(22, dto.Age);
            // Going to the DTO, Name lands in UserName and Id is expected to stay null, yet an Id
            // set on the DTO afterwards is expected back on the Person.
            Assert.Null(dto.Id);

            dto.Id = "d1";
            Person back = TinyMapContext.GetMapObject<Person>(dto);

            Assert.Equal("John", back.Name);
            Assert.Equal(22, back.Age);
            Assert.Equal("d1", back.Id);
        }

        [Fact]
        public void AddressAndEmailsMapToDtoAndBack()
        {
            var model = new Person
            {
                Name = "John",
                Address = new Address { Phone = "5550123", Street = "Shanghai", ZipCode = "121212" },
                Emails = new List<string> { "aaa@bb.example", "acx@cc.example" },
            };

            PersonDto dto = TinyMapContext.GetMapObject<PersonDto>(model);
            Person back = TinyMapContext.GetMapObject<Person>(dto);

            // The same three values are checked on both the DTO's address and the address that
            // comes back on the Person.
            foreach (Address address in new[] { dto.Address, back.Address })
            {
                Assert.Equal("5550123", address.Phone);
                Assert.Equal("Shanghai", address.Street);
                Assert.Equal("121212", address.ZipCode);
            }
            Assert.Equal(model.Emails, dto.Emails);
            Assert.Equal(model.Emails, back.Emails);
        }

        [Fact]
        public void ListMapsElementByElementAndBack()
        {
            var list = new List<Person>
            {
                new Person { Id = "1", Name = "John1" },
                new Person { Id = "2", Name = "John2" },
                new Person { Id = "3", Name = "John3" },
            };

            var dtolist = TinyMapContext.GetMapObject<List<PersonDto>>(list);

            Assert.Equal(new[] { "John1", "John2", "John3" }, dtolist.ConvertAll(x => x.UserName));
            // Each element is mapped as a single Person is, so its Id is expected to be dropped
            // here too.
            Assert.All(dtolist, x => Assert.Null(x.Id));

            var list1 = TinyMapContext.GetMapObject<List<Person>>(dtolist);

            Assert.Equal(new[] { "John1", "John2", "John3" }, list1.ConvertAll(x => x.Name));
        }

        [Fact]
        public void DebugOutputWritesTheValueToTheDebugListeners()
        {
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            try
            {
                DebugOutputUtil.DebugOutput(42);
            }
            finally
            {
                // Removing the listener in finally keeps it from staying in the shared collection
                // for later tests, even if the call throws.
                Trace.Listeners.Remove(listener);
            }

            // Trim makes the comparison ignore surrounding whitespace such as a line ending.
            Assert.Equal("42", writer.ToString().Trim());
        }
    }
}
