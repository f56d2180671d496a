CREATE TABLE Student (s_id TEXT PRIMARY KEY, password TEXT, s_name TEXT);
CREATE TABLE Teacher_Course (tc_id TEXT PRIMARY KEY, t_name TEXT, c_name TEXT);
CREATE TABLE Student_Course (tc_id TEXT, s_id TEXT, s_name TEXT, c_name TEXT, score INTEGER, remark TEXT, PRIMARY KEY (tc_id, s_id));
INSERT INTO Student VALUES ('s001','DFQd1CYczoUpvjcmqPVQGw==e6vAeTiYIdUAiv+E6zarHSuAymw=','张三');
INSERT INTO Teacher_Course VALUES ('tc01','王老师','数据库原理'), ('tc02','陈老师','编译原理');
INSERT INTO Student_Course VALUES ('tc02','s001','张三','编译原理',NULL,NULL);
