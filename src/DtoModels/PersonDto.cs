/*
 * Transfer shape of a person, matching Person except that the name is UserName, which needs an
 * explicit mapping binding.
 */
using System;
using System.Collections.Generic;
using TinyMapperDemo.Models;

namespace TinyMapperDemo.DtoModels
{
    public class PersonDto
    {
        public string Id { get; set; }

        public string UserName { get; set; }

        public int Age { get; set; }

        public Address Address { get; set; }

        public List<String> Emails { get; set; }
    }
}
