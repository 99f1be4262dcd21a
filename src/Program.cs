/*
 * Console demo that converts Person objects to PersonDto and back through TinyMapContext, printing
 * one field after each step. The static constructor registers the bindings before Main runs, so
 * every test can map straight away. Test1 and Test2 map only scalar fields, Test3 adds a nested
 * Address and an email list, and Test4 maps whole lists. Output goes through DebugOutputUtil,
 * which writes only in DEBUG builds.
 */
using System;
using TinyMapperDemo.DtoModels;
using TinyMapperDemo.Models;
using TinyMapperDemo.utils;

namespace TinyMapperDemo
{
    class Program
    {
        /// <summary>
        /// A static constructor runs before Main is entered, so the bindings are registered before
        /// the first GetMapObject call.
        /// </summary>
        static Program()
        {
            TinyMapContext.InitMapping();
        }
        static void Main(string[] args)
        {
             Test1();
            Test2();
            Test3();
            Test4();

            Console.WriteLine("任务完成");

            // Waits for a key press so the console window stays open after the output.
            Console.ReadKey();
        }

        static void Test1()
        {

            // Address and Emails are left null here, so only the scalar fields travel through the
            // mapping.
            Person model = new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John",
                Age = 22,
            };
            // Name on Person surfaces as UserName on the DTO because of the explicit binding in
            // InitMapping.
            PersonDto  dto =  TinyMapContext.GetMapObject<PersonDto>(model);
            DebugOutputUtil.DebugOutput(dto.UserName);

            // Mapping back uses the PersonDto-to-Person binding, which copies UserName into Name.
            Person model1 = TinyMapContext.GetMapObject<Person>(dto);

            DebugOutputUtil.DebugOutput(model1.Name);
        }

        /// <summary>
        /// Repeats Test1's scalar round trip with identical data.
        /// </summary>
        static void Test2()
        {

            Person model = new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John",
                Age = 22,
            };
            PersonDto dto = TinyMapContext.GetMapObject<PersonDto>(model);
            DebugOutputUtil.DebugOutput(dto.UserName);

            Person model1 = TinyMapContext.GetMapObject<Person>(dto);

            DebugOutputUtil.DebugOutput(model1.Name);
        }


        static void Test3()
        {

            // Unlike the earlier tests, Address and Emails are filled, so the nested object and
            // the list go through the mapping.
            Person model = new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John",
                Age = 22,
                Address = new Address() { Phone = "5550123", Street = "Shanghai", ZipCode = "121212" },
                Emails = new System.Collections.Generic.List<string>() { "aaa@bb.example", "acx@cc.example" },
            };
            PersonDto dto = TinyMapContext.GetMapObject<PersonDto>(model);
            DebugOutputUtil.DebugOutput(dto.UserName);

            Person model1 = TinyMapContext.GetMapObject<Person>(dto);

            // Reading Street assumes Address survived both directions; if either binding dropped
            // it, Address would be null and this line would throw NullReferenceException.
            DebugOutputUtil.DebugOutput(model1.Address.Street);
        }

        static void Test4()
        {
            // The four people differ only in Id and Name, so the printed names tell the mapped
            // elements apart.
            var list = new System.Collections.Generic.List<Person>();

            list.Add(new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John1",
                Age = 22,
                Address = new Address() { Phone = "5550123", Street = "Shanghai", ZipCode = "121212" },
                Emails = new System.Collections.Generic.List<string>() { "aaa@bb.example", "acx@cc.example" },
            });
            list.Add(new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John2",
                Age = 22,
                Address = new Address() { Phone = "5550123", Street = "Shanghai", ZipCode = "121212" },
                Emails = new System.Collections.Generic.List<string>() { "aaa@bb.example", "acx@cc.example" },
            });
            list.Add(new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John3",
                Age = 22,
                Address = new Address() { Phone = "5550123", Street = "Shanghai", ZipCode = "121212" },
                Emails = new System.Collections.Generic.List<string>() { "aaa@bb.example", "acx@cc.example" },
            });
            list.Add(new Person
            {
                Id = Guid.NewGuid().ToString(),
                Name = "John4",
                Age = 22,
                Address = new Address() { Phone = "5550123", Street = "Shanghai", ZipCode = "121212" },
                Emails = new System.Collections.Generic.List<string>() { "aaa@bb.example", "acx@cc.example" },
            });

            // Maps the whole list in one call, using the List<Person>-to-List<PersonDto> binding
            // registered in InitMapping.
            var dtolist =  TinyMapContext.GetMapObject<System.Collections.Generic.List<PersonDto>>(list);

            foreach (var item in dtolist)
            {
                DebugOutputUtil.DebugOutput(item.UserName);
            }
            // Converts the DTO list back through the reverse list binding.
            var list1 = TinyMapContext.GetMapObject<System.Collections.Generic.List<Person>>(dtolist);

            foreach (var item in list1)
            {
                DebugOutputUtil.DebugOutput(item.Name);
            }

        }
    }
}
