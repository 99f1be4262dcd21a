/*
 * Domain model of a person, where Name maps to PersonDto.UserName and the other properties map to
 * same-named DTO properties.
 */
using System;
using System.Collections.Generic;

namespace TinyMapperDemo.Models
{
    public class Person
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int Age { get; set; }

        public Address   Address { get; set; }

        public List<String>  Emails { get; set; }

    }
}
